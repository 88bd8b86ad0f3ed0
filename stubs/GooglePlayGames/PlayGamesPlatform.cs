// Stand-in for the Google Play Games plug-in, not the plug-in itself: a sign-in service kept in
// memory, with only the members src/ calls. Best scores per leaderboard and unlocked achievements
// live until the next InitializeInstance.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        /// <summary>For a test: every sign-in from now on is refused.</summary>
        public static bool SignInRefused { get; set; }
        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get; private set; }

        readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
        readonly List<string> unlocked = new List<string>();
        bool signedIn;

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => Instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Instance ??= new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            // Answers at once, before Authenticate returns, with success unless SignInRefused is
            // set. The plug-in signs in through Play services and calls back later.
            signedIn = !SignInRefused;
            if (DebugLogEnabled) Debug.Log("Play Games: sign-in " + (signedIn ? "ok" : "refused"));
            callback(signedIn);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn && (!bestScores.TryGetValue(board, out long best) || score > best)) bestScores[board] = score;
            callback(signedIn);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn && progress >= 100 && !unlocked.Contains(achievementID)) unlocked.Add(achievementID);
            callback(signedIn);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            // Only logs the best score kept here; the plug-in opens its leaderboard screen
            // instead.
            Debug.Log("Play Games leaderboard " + leaderboardId + ": " + (bestScores.TryGetValue(leaderboardId, out long best) ? best.ToString() : "no score"));
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Play Games achievements unlocked: " + string.Join(", ", unlocked));
        }
    }
}

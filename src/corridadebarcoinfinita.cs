/*
 * String constants for Google Play Games achievement and leaderboard IDs. Menu passes
 * leaderboard_ranking_geral to ShowLeaderboardUI. The achievement names cover star-total tiers and
 * points-in-one-run tiers at 1000, 3000, 5000 and 10000, plus two mega power-up ones. Because they
 * are const, callers embed the values when they are compiled.
 */
using UnityEngine;

public static class corridadebarcoinfinita
{
    public const string achievement_mega_attractor_of_stars = "ACHIEVEMENT_ID_PLACEHOLDER_MEGA_ATTRACTOR";
    public const string achievement_have_5000_stars = "ACHIEVEMENT_ID_PLACEHOLDER_HAVE_5000_STARS";
    public const string achievement_have_3000_stars = "ACHIEVEMENT_ID_PLACEHOLDER_HAVE_3000_STARS";
    public const string achievement_have_1000_stars = "ACHIEVEMENT_ID_PLACEHOLDER_HAVE_1000_STARS";
    public const string achievement_have_10000_stars = "ACHIEVEMENT_ID_PLACEHOLDER_HAVE_10000_STARS";
    public const string leaderboard_ranking_geral = "LEADERBOARD_ID_PLACEHOLDER_RANKING_GERAL";
    public const string achievement_5000_points_in_one_run = "ACHIEVEMENT_ID_PLACEHOLDER_5000_POINTS";
    public const string achievement_mega_stars_multiplier = "ACHIEVEMENT_ID_PLACEHOLDER_MEGA_MULTIPLIER";
    public const string achievement_3000_points_in_one_run = "ACHIEVEMENT_ID_PLACEHOLDER_3000_POINTS";
    public const string achievement_1000_points_in_one_run = "ACHIEVEMENT_ID_PLACEHOLDER_1000_POINTS";
    public const string achievement_10000_points_in_one_run = "ACHIEVEMENT_ID_PLACEHOLDER_10000_POINTS";
}

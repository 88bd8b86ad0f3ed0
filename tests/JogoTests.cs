/*
 * Runs the game's scripts end to end on the scene that Cena builds, one test at a time, and
 * asserts on what the player sees and what gets saved. Boot sets the save folder and the sign-in
 * outcome before the scene is built, then runs one frame so every Awake and Start has happened.
 * The Enviar helper follows each message with one frame so Update can react. Play is driven by
 * frames of 1/60 s and by keys and touches fed through EngineHost. Saida captures printed output
 * where a result appears only as a log line.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The scene is the engine's, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JogoTests
{
    /// <summary>Boots the scene of example/ with its save folder, a fresh one unless given.</summary>
    static Cena Boot(string pasta = null, bool loginRecusado = false)
    {
        // CreateTempSubdirectory gives each test its own empty save folder. Two tests pass the
        // previous folder back to reload its save.
        Application.persistentDataPath = pasta ?? Directory.CreateTempSubdirectory().FullName;
        // SignInRefused is static and set on every boot, so a refusal cannot carry over into the
        // next test.
        PlayGamesPlatform.SignInRefused = loginRecusado;
        Cena cena = Cena.Montar();
        cena.Frames(1);
        return cena;
    }

    static Cena Jogando()
    {
        Cena cena = Boot();
        Enviar(cena, "Menu", "btMENU_IniciarJogo");
        return cena;
    }

    static void Enviar(Cena cena, string objeto, string metodo, string arg = null)
    {
        cena.Enviar(objeto, metodo, arg);
        cena.Frames(1);
    }

    static string Saida(Action acao)
    {
        TextWriter antes = Console.Out;
        StringWriter w = new StringWriter();
        Console.SetOut(w);
        // The previous writer is restored in finally, so a failing action still leaves the console
        // as it was.
        try { acao(); } finally { Console.SetOut(antes); }
        return w.ToString();
    }

    [Fact]
    public void BootWithoutSaveShowsTheMenuWithDefaults()
    {
        Cena cena = Boot();
        Menu m = cena.menu;
        Assert.True(m.MENU_CANVAS.enabled);
        Assert.Equal("0", m.MENU_Highscore.text);
        Assert.Equal("0", m.MENU_TotalEstrelas.text);
        Assert.True(m.owned1);
        Assert.Equal(1, m.getSelectedBoat());
        Assert.NotNull(cena.Barco);
        // Only the starting scenery piece is in the scene; the prefabs are not.
        Assert.Single(GameObject.FindGameObjectsWithTag("Cenario"));
        Assert.True(m.btRanking.interactable && m.btConquistas.interactable);

        // With sign-in refused, the ranking and achievements buttons are off.
        m = Boot(loginRecusado: true).menu;
        Assert.False(m.btRanking.interactable || m.btConquistas.interactable);
    }

    [Fact]
    public void RunScoresAtTheRateOfTheSpeedTier()
    {
        Cena cena = Jogando();
        Assert.True(cena.menu.GameHUD_CANVAS.enabled);
        float x = cena.Barco.transform.position.x;
        // Resetting k makes the next second start from 0. Sixty frames of 1/60 s give 10 points
        // and 18 units of x, that is, 10 points and 18 units per second at the first tier.
        cena.gc.k = 0;
        cena.Frames(60);
        Assert.Equal(10f, cena.gc.k, 0.01f);
        Assert.Equal(18f, cena.Barco.transform.position.x - x, 0.1f);
        x = cena.Barco.transform.position.x;
        // Thirty frames of 1/30 s cover the same second and the same 18 units, so movement follows
        // Time.deltaTime, not the frame count.
        for (int i = 0; i < 30; i++) EngineHost.Step(1 / 30f);
        Assert.Equal(18f, cena.Barco.transform.position.x - x, 0.1f);

        // From 500 the rate is 10.5 points per second: 500 + 10.5 = 510.5, and the HUD shows 510,
        // the integer part.
        cena.gc.k = 500;
        cena.Frames(60);
        Assert.Equal(510.5f, cena.gc.k, 0.1f);
        Assert.Equal("510", cena.menu.InGAME_Score.text);
    }

    [Fact]
    public void SteeringMovesOneLaneAndStopsAtTheEdge()
    {
        Cena cena = Boot();
        // Before a run starts the key is ignored and the boat stays in the middle lane.
        EngineHost.PressKey(KeyCode.D);
        cena.Frames(30);
        Assert.Equal("linhaMeio", cena.Linha());

        Enviar(cena, "Menu", "btMENU_IniciarJogo");
        EngineHost.PressKey(KeyCode.D);
        cena.Frames(30);
        Assert.Equal("linhaDireita", cena.Linha());
        // A second D at the right lane keeps the boat there, since it is the last lane.
        EngineHost.PressKey(KeyCode.D);
        cena.Frames(30);
        Assert.Equal("linhaDireita", cena.Linha());

        // A swipe toward lower x, from 100 to 10, moves the boat one lane left to the middle; the
        // reverse swipe moves it back right.
        Swipe(cena, 100, 10);
        Assert.Equal("linhaMeio", cena.Linha());
        Swipe(cena, 10, 100);
        Assert.Equal("linhaDireita", cena.Linha());

        Enviar(cena, "Menu", "btHUD_Pause");
        // While paused, A does not move the boat.
        EngineHost.PressKey(KeyCode.A);
        cena.Frames(30);
        Assert.Equal("linhaDireita", cena.Linha());
    }

    static void Swipe(Cena cena, float de, float para)
    {
        // The touch ends one frame after it begins, 90 px away with 5 px of vertical drift. The 30
        // frames after it let the boat settle in its new lane.
        EngineHost.Touch(new Vector2(de, 200), TouchPhase.Began);
        cena.Frames(1);
        EngineHost.Touch(new Vector2(para, 205), TouchPhase.Ended);
        cena.Frames(30);
    }

    [Fact]
    public void SceneryIsAddedAheadAndRemovedBehind()
    {
        Cena cena = Boot();
        // Each message passes the Collider of the first active scenery piece. Two exits in a row
        // add one piece in all; after 20 frames, a third exit adds another.
        Enviar(cena, "CreateCenario", "OnTriggerExit", "Cenario");
        Enviar(cena, "CreateCenario", "OnTriggerExit", "Cenario");
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Cenario").Length);
        cena.Frames(20);
        Enviar(cena, "CreateCenario", "OnTriggerExit", "Cenario");
        float[] xs = GameObject.FindGameObjectsWithTag("Cenario").Select(g => g.transform.position.x).ToArray();
        // Pieces are listed in creation order, each 23.09 further along x than the one before: 0,
        // 23.09, 46.18.
        Assert.Equal(new[] { 0f, 23.09f, 46.18f }, xs);

        // Entering the delete trigger removes one piece.
        Enviar(cena, "DeleteCenario", "OnTriggerEnter", "Cenario");
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Cenario").Length);
    }

    [Fact]
    public void ObstacleEndsTheRunKeepingTheHigherHighscore()
    {
        Cena cena = Jogando();
        // Two seconds of play give the first score. The second run ends almost at once and so
        // scores less.
        cena.Frames(120);
        Enviar(cena, "Obstaculo", "OnTriggerEnter", "Barco");
        int primeira = cena.gc.scoreAtual;
        Assert.True(cena.menu.GAMEOVER_CANVAS.enabled);
        Assert.Equal("" + primeira, cena.menu.GAMEOVER_Score.text);
        Assert.Equal(primeira, cena.gc.Highscore);

        Enviar(cena, "Menu", "btGAMEOVER_VoltarMenu");
        Assert.Equal("" + primeira, cena.menu.MENU_Highscore.text);
        Enviar(cena, "Menu", "btMENU_IniciarJogo");
        Enviar(cena, "GameController", "imaPowerUp");
        // With the magnet on, this star counts for the run, and GAMEOVER shows 1.
        Enviar(cena, "Ima", "OnTriggerEnter", "Estrela");
        Enviar(cena, "Obstaculo", "OnTriggerEnter", "Barco");
        Assert.True(cena.gc.scoreAtual < primeira);
        Assert.Equal("1", cena.menu.GAMEOVER_Estrelas.text);
        // The lower second score leaves the highscore at the first run's score.
        Assert.Equal(primeira, cena.gc.Highscore);

        // The ranking button logs the best score that PlayGamesPlatform holds for the board, so
        // the first run's score must have been reported.
        string ranking = Saida(() => Enviar(cena, "Menu", "btMenu_ShowRanking"));
        Assert.Contains(corridadebarcoinfinita.leaderboard_ranking_geral + ": " + primeira, ranking);
    }

    [Fact]
    public void PauseFreezesTheBoatAndExitSavesAndRebuilds()
    {
        Cena cena = Jogando();
        // An extra piece is added so that exiting can be seen to rebuild a single one.
        Enviar(cena, "CreateCenario", "OnTriggerExit", "Cenario");
        Enviar(cena, "Menu", "btHUD_Pause");
        float x = cena.Barco.transform.position.x;
        cena.Frames(30);
        Assert.True(cena.menu.GamePAUSE_CANVAS.enabled);
        // Thirty paused frames leave x exactly unchanged.
        Assert.Equal(x, cena.Barco.transform.position.x);

        Enviar(cena, "Menu", "btPAUSE_Continuar");
        Assert.True(cena.menu.GameHUD_CANVAS.enabled);
        Assert.True(cena.Barco.transform.position.x > x);

        // Stars set just before exit must reach the save file, so LoadGame reads back 7.
        cena.gc.numTotalEstrelas = 7;
        Enviar(cena, "Menu", "btHUD_Pause");
        Enviar(cena, "Menu", "btPAUSE_Exit");
        Assert.True(cena.menu.MENU_CANVAS.enabled);
        // Exiting puts the boat back at x 0 and the scenery back to one piece.
        Assert.Equal(0f, cena.Barco.transform.position.x);
        Assert.Single(GameObject.FindGameObjectsWithTag("Cenario"));
        Assert.Equal(7, cena.gc.LoadGame().estrelas_total);
    }

    [Fact]
    public void AfterGameOverPlayAgainStartsFromZero()
    {
        Cena cena = Jogando();
        cena.Frames(60);
        Enviar(cena, "GameController", "imaPowerUp");
        Enviar(cena, "GameController", "X2PowerUp");
        Enviar(cena, "Obstaculo", "OnTriggerEnter", "Barco");
        Enviar(cena, "Menu", "btGAMEOVER_JogarNovamente");
        // Playing again clears both power-ups, the score and the position, and leaves exactly one
        // boat in the scene.
        Assert.False(cena.p.isX2Ative());
        Assert.False(GameObject.FindObjectOfType<ColliderIma>().GetComponent<Collider>().enabled);
        Assert.True(cena.menu.GameHUD_CANVAS.enabled);
        Assert.Equal(0, cena.gc.scoreAtual);
        Assert.True(cena.Barco.transform.position.x < 1);
        Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
    }

    [Fact]
    public void PowerUpShopBuysLevelsThatTheStarsCover()
    {
        Cena cena = Boot();
        Enviar(cena, "Menu", "btMENU_Shop");
        // 1499 stars are one short of the first magnet level, so the level stays at 1.
        cena.gc.numTotalEstrelas = 1499;
        Enviar(cena, "Menu", "btSHOP_Comprar", "ima");
        Assert.Equal(1, cena.gc.nivelIma);

        // 24000 stars pay for magnet levels 2 to 5 at 1500, 3000, 6000 and 12000, doubling each
        // time, plus the first x2 level at 1500, which leaves 0.
        cena.gc.numTotalEstrelas = 1500 + 3000 + 6000 + 12000 + 1500;
        for (int i = 0; i < 4; i++) Enviar(cena, "Menu", "btSHOP_Comprar", "ima");
        Enviar(cena, "Menu", "btSHOP_Comprar", "x2");
        Assert.Equal(5, cena.gc.nivelIma);
        Assert.Equal(2, cena.gc.nivelX2);
        Assert.Equal(0, cena.gc.numTotalEstrelas);
        // At level 5 the magnet's price reads FULL, its button is off and its bar is full. The
        // next x2 level costs 3000.
        Assert.Equal("FULL", cena.menu.SHOP_ValorIma.text);
        Assert.False(cena.menu.SHOP_ValorIma.GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.Equal("3000", cena.menu.SHOP_ValorX2.text);
        Assert.Equal(1f, cena.menu.SHOP_nivelIma.fillAmount);
    }

    [Fact]
    public void BoatShopSellsAndSelectsOnlyOwnedBoats()
    {
        Cena cena = Boot();
        Enviar(cena, "Menu", "btShop_ShopBarcos");
        cena.gc.numTotalEstrelas = 899;
        // Enviar parses "2" as int 2. Boat 2 costs 900, so with 899 the purchase fails, and
        // selecting a boat not owned keeps boat 1.
        Enviar(cena, "Menu", "btSHOP_ComprarBarco", "2");
        Enviar(cena, "Menu", "setBoatActive", "2");
        Assert.False(cena.menu.owned2);
        Assert.Equal(1, cena.menu.getSelectedBoat());

        cena.gc.numTotalEstrelas = 900;
        Enviar(cena, "Menu", "btSHOP_ComprarBarco", "2");
        Enviar(cena, "Menu", "setBoatActive", "2");
        Assert.Equal(0, cena.gc.numTotalEstrelas);
        Assert.Equal("POSSUI", cena.menu.valor2.text);
        Assert.True(cena.menu.Selecionado2.enabled && !cena.menu.Selecionado1.enabled);
        // After the switch, the boat in the scene sits at y -0.25.
        Assert.Equal(-0.25f, cena.Barco.transform.position.y);
    }

    [Fact]
    public void SettingsSwitchTheSoundsOffAndAreSaved()
    {
        Cena cena = Boot();
        Enviar(cena, "Menu", "btMENU_Config");
        Enviar(cena, "Menu", "btCONFIG_ON_OFF_Musica");
        Enviar(cena, "Menu", "btCONFIG_ON_OFF_EfeitosSonoros");
        // Music off disables the AudioSource on the audio-tagged object; effects off disables the
        // one on the camera.
        Assert.False(GameObject.FindGameObjectWithTag("audio").GetComponent<AudioSource>().enabled);
        Assert.False(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().enabled);
        Assert.Equal("OFF", cena.menu.bt_musicON_OFF.image.sprite.name);

        // Booting again from the same folder loads both switches as off.
        cena = Boot(Application.persistentDataPath);
        Assert.False(cena.gc.soundMusicON || cena.gc.soundEffectsON);
    }

    [Fact]
    public void StarsCountDoubleUnderX2AndTheMagnetEnds()
    {
        Cena cena = Jogando();
        // The magnet's Collider is off, so Enviar refuses the trigger and no star counts.
        Enviar(cena, "Ima", "OnTriggerEnter", "Estrela");
        Assert.Equal(0, cena.gc.estrelasDaCorrida);

        Enviar(cena, "GameController", "imaPowerUp");
        Enviar(cena, "Ima", "OnTriggerEnter", "Estrela");
        Assert.Equal(1, cena.gc.estrelasDaCorrida);
        Assert.True(cena.p.AS_Coin.isPlaying);
        Enviar(cena, "GameController", "X2PowerUp");
        Enviar(cena, "Ima", "OnTriggerEnter", "Estrela");
        // The total of 3 is one star, then one star doubled by x2.
        Assert.Equal(3, cena.gc.numTotalEstrelas);
        // Two of the three stars were destroyed when collected.
        Assert.Single(GameObject.FindGameObjectsWithTag("Estrela"));
        Assert.True(cena.menu.imaUI.activeSelf);

        // Five seconds later the magnet has ended: its Collider and its indicator are off.
        cena.Frames(5 * 60);
        Assert.False(GameObject.FindObjectOfType<ColliderIma>().GetComponent<Collider>().enabled);
        Assert.False(cena.menu.imaUI.activeSelf);
    }

    [Fact]
    public void AchievementsReachPlayGamesUnderTheirIds()
    {
        Cena cena = Boot();
        // The values are set before one frame so Update can report what they reach. 1000 points
        // earn the 1000-point achievement but not the 3000-point one.
        cena.gc.scoreAtual = 1000;
        cena.gc.numTotalEstrelas = 3000;
        cena.gc.nivelX2 = 5;
        cena.Frames(1);
        string conquistas = Saida(() => Enviar(cena, "Menu", "btMEMNU_ShowAchievements"));
        Assert.Contains(corridadebarcoinfinita.achievement_1000_points_in_one_run, conquistas);
        Assert.Contains(corridadebarcoinfinita.achievement_have_3000_stars, conquistas);
        Assert.Contains(corridadebarcoinfinita.achievement_mega_stars_multiplier, conquistas);
        Assert.DoesNotContain(corridadebarcoinfinita.achievement_3000_points_in_one_run, conquistas);
    }

    [Fact]
    public void DailyVideoShowsWhenLoadedAndHidesForTenMinutes()
    {
        Cena cena = Boot();
        Assert.True(cena.menu.playAdVideo.gameObject.activeSelf);
        string saida = Saida(() => Enviar(cena, "Menu", "btMENU_ExibirVideoDiario"));
        Assert.Contains(ADS.adUnit_rewarded_video, saida);
        Assert.False(cena.menu.playAdVideo.gameObject.activeSelf);
        // The next video is about ten minutes from now; the lower bound allows for the time the
        // test itself takes.
        Assert.InRange(cena.gc.getDtProximoAnuncio() - DateTime.Now, TimeSpan.FromMinutes(9.9), TimeSpan.FromMinutes(10));
    }

    [Fact]
    public void SecondBootLoadsTheSaveAndADamagedOneGivesDefaults()
    {
        Cena cena = Boot();
        cena.gc.numTotalEstrelas = 50;
        cena.gc.Highscore = 120;
        // Exiting must save, because the next boot from the same folder shows 50 stars and a
        // highscore of 120.
        Enviar(cena, "Menu", "btMENU_Sair");
        Assert.True(EngineHost.QuitRequested);

        string pasta = Application.persistentDataPath;
        cena = Boot(pasta);
        Assert.Equal("50", cena.menu.MENU_TotalEstrelas.text);
        Assert.Equal("120", cena.menu.MENU_Highscore.text);

        // A cut-off XML file in the save's place makes the next boot fall back to defaults: 0
        // stars, with boat 1 owned.
        File.WriteAllText(Path.Combine(pasta, "save_game.lightson"), "<GameData><highscore>");
        cena = Boot(pasta);
        Assert.Equal(0, cena.gc.numTotalEstrelas);
        Assert.True(cena.menu.owned1);
    }
}

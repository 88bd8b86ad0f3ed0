/*
 * Holds the run's score, star totals, power-up levels, sound switches and ad timing, saves them to
 * an XML file, and sends scores and achievements to the Social API backed by Play Games. Start
 * loads the save into itself and the Menu before authenticating. Update turns the Player's speed
 * into a score rate, adds it up in k, checks achievements and applies the sound switches each
 * frame. Save builds a GameData whose field initializers copy live values from the scene's
 * GameController and Menu, so both must exist whenever it runs; LoadSave copies the values back,
 * or uses defaults when no readable save exists.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using System;
using UnityEngine.UI;
public class GameController : MonoBehaviour {
    /// <summary>
    /// Each initializer reads the live scene when the object is constructed. XmlSerializer also
    /// constructs it before overwriting the fields from the file, so loading needs those scene
    /// objects too.
    /// </summary>
    [Serializable]
    public class GameData
    {
        public int highscore = FindObjectOfType<GameController>().Highscore;
        public int estrelas_total = FindObjectOfType<GameController>().numTotalEstrelas;
        public int nivel_ima = FindObjectOfType<GameController>().nivelIma;
        public int nivelx2 = FindObjectOfType<GameController>().nivelX2;
        public bool musicaON = FindObjectOfType<GameController>().soundMusicON;
        public bool efeitosSonorosON = FindObjectOfType<GameController>().soundEffectsON;
        public DateTime dtProxAnuncio = FindObjectOfType<GameController>().dtProximoAnuncio;

        public int barcoselecionado = FindObjectOfType<Menu>().getSelectedBoat();
        public bool owner1 = FindObjectOfType<Menu>().owned1;
        public bool owner2 = FindObjectOfType<Menu>().owned2;
        public bool owner3 = FindObjectOfType<Menu>().owned3;
        public bool owner4 = FindObjectOfType<Menu>().owned4;
        public bool owner5 = FindObjectOfType<Menu>().owned5;
        public bool owner6 = FindObjectOfType<Menu>().owned6;
    }
    /// <summary>
    /// Stars gained in the current run only, reset to 0 in Start, while numTotalEstrelas is the
    /// saved lifetime balance.
    /// </summary>
    public int estrelasDaCorrida;
    
    public Player p;
    public GameController controller;
    public Menu menu;

    public Canvas MenuGameUI;
    public Canvas TelaDeMorteUI;
    public Canvas GameHUDUI;
    public float ScorePerSecond;
    public int scoreAtual = 0;
    /// <summary>
    /// Fractional score accumulator; scoreAtual is its truncation, so partial points carry across
    /// frames.
    /// </summary>
    public float k = 0;
    public bool scoreIncreasing = true;

    public int Highscore;
    public int numTotalEstrelas; 


    public bool soundMusicON = true;
    public bool soundEffectsON = true;

    public int nivelIma = 1;
    public int nivelX2 = 1;
    
    DateTime dtUltimoAnuncio;
    /// <summary>
    /// Only this next-ad time is saved; dtUltimoAnuncio holds default(DateTime) after a restart
    /// until an ad is shown.
    /// </summary>
    DateTime dtProximoAnuncio; 

    
    /// <summary>
    /// Awake runs before any Start, so Play Games is configured and activated as Social's backend
    /// before Start calls Authenticate.
    /// </summary>
    void Awake()
    {
        
        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
            .Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        Debug.LogWarning("Activate");
        GooglePlayGames.PlayGamesPlatform.Activate();
        
        
    }
    private void Start()
    {
        menu = FindObjectOfType<Menu>();
        estrelasDaCorrida = 0; 
        // menu must be found first because LoadSave writes the boat selection and ownership
        // straight into it.
        LoadSave();
        
        GameObject.FindGameObjectWithTag("GameController").GetComponent<newGame>().JogoStart();

        // Authentication is asynchronous; the button states change only when the callback runs,
        // and the stored Highscore goes to the leaderboard only on success.
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                Debug.LogWarning("Sucesso");
                // Habilitar a option "ranking"
                menu.btRanking.interactable = true;
                menu.btConquistas.interactable = true;
                // Enviar score para o ranking
                Social.ReportScore(Highscore, corridadebarcoinfinita.leaderboard_ranking_geral, (bool sucesso) => { });
            }
            else
            {
                Debug.LogWarning("Failed");

                // Desabilitar a option "ranking"
                menu.btRanking.interactable = false;
                menu.btConquistas.interactable = false;
            }
        });
    }
    void Update() {

        // Script que incrementa a pontuação atual, baseado na velocidade do player
        if (p.velocidadeAtual == 0.3f)
        {
            ScorePerSecond = 10;
        }
        else if (p.velocidadeAtual == 0.33f)
        {
            ScorePerSecond = 10.5f;
        }
        else if (p.velocidadeAtual == 0.35f)
        {
            ScorePerSecond = 11f;
        }
        else if (p.velocidadeAtual == 0.37f)
        {
            ScorePerSecond = 11.5f;
        }
        else if (p.velocidadeAtual == 0.4f)
        {
            ScorePerSecond = 12f;
        }
        else if (p.velocidadeAtual == 0.43f)
        {
            ScorePerSecond = 12.5f;
        }
        else if (p.velocidadeAtual == 0.45f)
        {
            ScorePerSecond = 13f;
        }
        // Example: at 10 points per second and 60 fps, k grows by about 0.167 a frame, so
        // scoreAtual rises roughly every sixth frame. While scoreIncreasing is false, both k and
        // scoreAtual keep their last values.
        if (scoreIncreasing)
        {
            k += ScorePerSecond * Time.deltaTime;
            scoreAtual = (int)k;
        }
        
        


        // This runs every frame, so each threshold already met is reported again on every frame.
        verificaConquistas();

        // Scripts que ativam ou desativam os audios
        if (soundMusicON == true)
        {
            GameObject.FindGameObjectWithTag("audio").GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("audio").GetComponent<AudioSource>().enabled = false;
        }
        if (soundEffectsON == true)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().enabled = false;
        }

    }
    // Esse método verifica se o player cumpriu as quests
    public void verificaConquistas()
    {
        // The checks are separate ifs, so a high score reports every lower threshold too: 5200
        // reports 1000, 3000 and 5000.
        if (scoreAtual >= 1000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_1000_points_in_one_run, 100.0f, (bool success) =>{ });
        }
        if (scoreAtual >= 3000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_3000_points_in_one_run, 100.0f, (bool success) => { });
        }
        if (scoreAtual >= 5000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_5000_points_in_one_run, 100.0f, (bool success) => { });
        }
        if (scoreAtual >= 10000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_10000_points_in_one_run, 100.0f, (bool success) => { });
        }

        if (numTotalEstrelas >= 1000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_have_1000_stars, 100.0f, (bool success) => { });
        }
        if (numTotalEstrelas >= 3000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_have_3000_stars, 100.0f, (bool success) => { });
        }
        if (numTotalEstrelas >= 5000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_have_5000_stars, 100.0f, (bool success) => { });
        }
        if (numTotalEstrelas >= 10000)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_have_10000_stars, 100.0f, (bool success) => { });
        }

        // Level 5 is also where getDurationOfPowerUp reaches its 10-second maximum.
        if (nivelIma == 5)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_mega_attractor_of_stars, 100.0f, (bool success) => { });
        }
        if (nivelX2 == 5)
        {
            Social.ReportProgress(corridadebarcoinfinita.achievement_mega_stars_multiplier, 100.0f, (bool success) => { });
        }
    }
    // Método que envia o score atual para o ranking global do jogo
    public void enviarScoreParaRanking(int score)
    {
        Social.ReportScore(score, corridadebarcoinfinita.leaderboard_ranking_geral, (bool success) => {});
        
    }
    // Métodos "GET e SET" da classe
    public DateTime getDtUltimoAnuncio()
    {
        return dtUltimoAnuncio;
    }
    public DateTime getDtProximoAnuncio()
    {
        return dtProximoAnuncio;
    }
    /// <summary>
    /// The next ad becomes due ten minutes after this one: shown at time T, due at T plus 10
    /// minutes. Saving at once keeps that gap across restarts.
    /// </summary>
    public void setAnuncioExibido()
    {
        dtUltimoAnuncio = DateTime.Now;
        dtProximoAnuncio = DateTime.Now.AddMinutes(10);

        Save();
        
    }

    public int getScore()
    {
        return scoreAtual;
    }

    public void Aumentar1Estrela()
    {
        numTotalEstrelas++;
        estrelasDaCorrida++;
    }
    public void Aumentar2Estrelas()
    {
        numTotalEstrelas += 2;
        estrelasDaCorrida += 2;
    }

    /// <summary>
    /// No lower bound is checked, so callers must make sure numTotalEstrelas covers numEstrelas;
    /// the run counter is left unchanged.
    /// </summary>
    public void diminuirEstrelas(int numEstrelas)
    {
        numTotalEstrelas -= numEstrelas;
    }

    /// <summary>
    /// Every finished score goes to the leaderboard. Highscore changes only in memory here and
    /// reaches disk at the next Save.
    /// </summary>
    public void verificaHighScore()
    {
        enviarScoreParaRanking(scoreAtual);

        if (scoreAtual > Highscore)
        {
            Highscore = scoreAtual;
        }
    }
    

    /// <summary>
    /// Unknown names fall back to level 1, which gives the 5-second duration below.
    /// </summary>
    public int getLevelOfPowerUp(string powerName)
    {
        switch (powerName)
        {
            case "ima":
                return nivelIma;
            case "x2":
                return nivelX2;
            default:
                return 1;
        }
    }
    /// <summary>
    /// Seconds by level: 1 gives 5, 2 gives 6, 3 gives 7, 4 gives 8.5, and anything else, including
    /// 5, gives 10.
    /// </summary>
    public float getDurationOfPowerUp(string powerName)
    {
        if (getLevelOfPowerUp(powerName) == 1)
        {
            return 5f;
        }
        else if (getLevelOfPowerUp(powerName) == 2)
        {
            return 6f;
        }
        else if (getLevelOfPowerUp(powerName) == 3)
        {
            return 7f;
        }
        else if (getLevelOfPowerUp(powerName) == 4)
        {
            return 8.5f;
        }
        else
        {
            return 10f;
        }
    }

    public void contarPontuacao(bool b)
    {
        scoreIncreasing = b;
    }
    /// <summary>
    /// Only the accumulator is cleared; scoreAtual follows it on the next Update in which
    /// scoreIncreasing is true.
    /// </summary>
    public void resetPontuacao()
    {
        k = 0;
    }
    public void Save()
    {
        Debug.LogWarning("Saving...");
       
        // This path must match the one in LoadGame, or saved data is never found again.
        string destination = Application.persistentDataPath + Path.DirectorySeparatorChar + "save_game.lightson";
        FileStream file;
 
        XmlSerializer serializer = new XmlSerializer(typeof(GameData));
        file = File.Create(destination);
        // Constructing GameData is what captures the current values; no fields are assigned here.
        GameData data = new GameData();
        
        serializer.Serialize(file, data);
        file.Close();
    }
    public void LoadSave()
    {
        // LoadGame returns null both for a missing file and for unreadable XML, and either case
        // resets everything to defaults.
        if(LoadGame() != null)
        {
            Debug.LogWarning("Loading...");
            GameData data = LoadGame();
            Highscore = data.highscore;
            numTotalEstrelas = data.estrelas_total;
            nivelIma = data.nivel_ima;
            nivelX2 = data.nivelx2;
            soundMusicON = data.musicaON;
            soundEffectsON = data.efeitosSonorosON;
            dtProximoAnuncio = data.dtProxAnuncio;

            // A stored 0 means no boat was recorded, so boat 1 is selected.
            if (data.barcoselecionado != 0) {
                menu.selectedBoat = data.barcoselecionado;
            }
            else
            {
                menu.selectedBoat = 1;
            }
            // Boat 1 is always owned after a load; the other ownership flags are taken as saved.
            if (data.owner1 == false) {
                menu.owned1 = true;
            }
            else
            {
                menu.owned1 = data.owner1;
            }
            menu.owned2 = data.owner2;
            menu.owned3 = data.owner3;
            menu.owned4 = data.owner4;
            menu.owned5 = data.owner5;
            menu.owned6 = data.owner6;


        }
        else
        {
            Debug.LogWarning("Não existe Save");
            Highscore = 0;
            numTotalEstrelas = 0;
            nivelIma = 1;
            nivelX2 = 1;
            soundMusicON = true;
            soundEffectsON = true;
            // With no save, the next ad is due at once.
            dtProximoAnuncio = DateTime.Now;
            menu.selectedBoat = 1;
            menu.owned1 = true;
            menu.owned2 = false;
            menu.owned3 = false;
            menu.owned4 = false;
            menu.owned5 = false;
            menu.owned6 = false;
        }

    }
    public GameData LoadGame()
    {
        string destination = Application.persistentDataPath + Path.DirectorySeparatorChar + "save_game.lightson";
        FileStream file;

        if (File.Exists(destination))
        {
            XmlSerializer serializer = new XmlSerializer(typeof(GameData));
            file = File.Open(destination, FileMode.Open);
            GameData data;
            try
            {
                // XmlSerializer wraps malformed-XML errors in InvalidOperationException, so a
                // corrupt save yields null instead of an exception.
                data = serializer.Deserialize(file) as GameData;
            }
            catch (InvalidOperationException)
            {
                data = null;
            }
            file.Close();
            return data;
        }
        return null;
    }
}

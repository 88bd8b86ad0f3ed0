/*
 * Drives the game's screens from one MonoBehaviour. Each Ativar*UI method enables exactly one of
 * seven canvases and disables the others. Update picks a refresh branch by which canvas is enabled
 * and copies GameController values into its texts. Shop buttons check the star total, deduct
 * through diminuirEstrelas, raise a power-up level or an ownership flag, then Save. A separate
 * per-frame countdown drains the "ima" and "x2" bars started by AtivarIMA and AtivarX2. Most
 * returns to the menu show an interstitial with a one-in-six chance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class Menu : MonoBehaviour {

    /// <summary>
    /// Update tests these in the order menu, HUD, game over, shop, boat shop, config, and refreshes
    /// only the first one that is enabled.
    /// </summary>
    public Canvas MENU_CANVAS, SHOP_CANVAS, SHOP_BARCOS_CANVAS, CONFIG_CANVAS, GameHUD_CANVAS, GamePAUSE_CANVAS, GAMEOVER_CANVAS;
    /// <summary>
    /// Bar and container for the "ima" countdown; AtivarIMA fills the bar to 1 and Update drains it
    /// to 0 over the power-up's duration.
    /// </summary>
    public GameObject imaUI;
    public Image imaBAR;
    public GameObject x2UI;
    public Image x2BAR;
    /// <summary>
    /// playAdVideo is visible only on the menu while a rewarded video is ready and the next allowed
    /// ad time has passed.
    /// </summary>
    public Button playAdVideo, bt_musicON_OFF, bt_soundEffectsON_OFF, btRanking, btConquistas;
    public Sprite ON_Sprite, OFF_Sprite;
    public GameController GameControl;
    public Player p;
    public ADS ADSScript;

    public Text MENU_Highscore, MENU_TotalEstrelas, InGAME_Estrelas, InGAME_Score, GAMEOVER_Estrelas, GAMEOVER_Score, SHOP_ValorIma, SHOP_ValorX2;
    public Image SHOP_nivelIma, SHOP_nivelX2;

    /// <summary>
    /// Set by AtivarIMA/AtivarX2 and cleared by Update once the elapsed time reaches the power-up
    /// duration.
    /// </summary>
    bool activeConterIma, activeConterX2;
    /// <summary>
    /// Seconds elapsed since the matching power-up was activated, accumulated from Time.deltaTime.
    /// </summary>
    float contAuxIma, contAuxX2;

    public AudioSource musica;
    public AudioSource[] efeitosSonoros;
    /// <summary>
    /// Starts true and is flipped by pause, continue and exit, so it alternates false while paused
    /// and true after resuming; AtivarInGamePauseUI passes it to p.Jogando.
    /// </summary>
    bool x = true;

    /////////////////////BARCOS/////////////////
    public GameObject barco1, barco2, barco3, barco4, barco5, barco6;
    public Text Selecionado1,Selecionado2,Selecionado3,Selecionado4,Selecionado5,Selecionado6;
    public Text valor1, valor2, valor3, valor4, valor5, valor6;
    /// <summary>
    /// In this class they are set true only by btSHOP_ComprarBarco; they gate setBoatActive and
    /// switch a boat's price text to "POSSUI".
    /// </summary>
    public bool owned1, owned2, owned3, owned4, owned5, owned6;
    /// <summary>
    /// Expected range 1 to 6. getCurrentBoat falls back to barco1 for other values, while the
    /// boat-shop highlight falls back to boat 6.
    /// </summary>
    public int selectedBoat = 1;
	// Use this for initialization
	void Start () {

        // Opening the menu first also stops score counting and player movement before the player
        // is initialised.
        AtivarMenuUI();
        // Hidden until Update finds an ad ready, so the button does not flash on the first frame.
        playAdVideo.gameObject.SetActive(false);

        p.iniciarComponentes();
        p.playerStartLine();
		
	}
	
	// Update is called once per frame
	void Update () {

        // The else-if chain means at most one screen's texts are refreshed per frame.
        if (MENU_CANVAS.enabled)
        {
            MENU_Highscore.text = ""+GameControl.Highscore;
            MENU_TotalEstrelas.text = ""+GameControl.numTotalEstrelas;
        }
        else if (GameHUD_CANVAS.enabled)
        {
            InGAME_Estrelas.text = "" + GameControl.estrelasDaCorrida;
            InGAME_Score.text = "" +GameControl.scoreAtual;
        }
        else if (GAMEOVER_CANVAS.enabled)
        {
            GAMEOVER_Estrelas.text = "" + GameControl.estrelasDaCorrida;
            // The game-over screen reads getScore() while the HUD reads scoreAtual directly.
            GAMEOVER_Score.text = "" + GameControl.getScore();
        }
        else if (SHOP_CANVAS.enabled)
        {
            // Levels below 5 show the next price; at level 5 or above the buy button is made
            // non-interactable and the text reads "FULL".
            if (GameControl.nivelIma < 5 ) SHOP_ValorIma.text = "" + getValorIma();
            else
            {
                // GetComponentInParent finds the Button on the text's own object or on the nearest
                // ancestor that has one.
                Button b = SHOP_ValorIma.GetComponentInParent<Button>();
                b.interactable = false;
                SHOP_ValorIma.text = "FULL";
            }
            // Maps level to the bar: 0.25 * (level - 1), so level 1 gives 0, level 3 gives 0.5 and
            // level 5 gives 1.0.
            SHOP_nivelIma.fillAmount = (0.25f) * (GameControl.nivelIma-1);

            if (GameControl.nivelX2 < 5) SHOP_ValorX2.text = "" + getValorX2(); 
            else
            {
                Button b = SHOP_ValorX2.GetComponentInParent<Button>();
                b.interactable = false;
                SHOP_ValorX2.text = "FULL";
            }
            SHOP_nivelX2.fillAmount = (0.25f) * (GameControl.nivelX2-1);
        }
        else if (SHOP_BARCOS_CANVAS.enabled)
        {
            // Only the Selecionado text that matches selectedBoat is shown; any value other than 1
            // to 5 lands in the final branch and highlights boat 6.
            if (selectedBoat == 1)
            {
                Selecionado1.enabled = true;
                Selecionado2.enabled = false;
                Selecionado3.enabled = false;
                Selecionado4.enabled = false;
                Selecionado5.enabled = false;
                Selecionado6.enabled = false;
            }
            else if (selectedBoat == 2)
            {
                Selecionado1.enabled = false;
                Selecionado2.enabled = true;
                Selecionado3.enabled = false;
                Selecionado4.enabled = false;
                Selecionado5.enabled = false;
                Selecionado6.enabled = false;
            }
            else if (selectedBoat == 3)
            {
                Selecionado1.enabled = false;
                Selecionado2.enabled = false;
                Selecionado3.enabled = true;
                Selecionado4.enabled = false;
                Selecionado5.enabled = false;
                Selecionado6.enabled = false;
            }
            else if (selectedBoat == 4)
            {
                Selecionado1.enabled = false;
                Selecionado2.enabled = false;
                Selecionado3.enabled = false;
                Selecionado4.enabled = true;
                Selecionado5.enabled = false;
                Selecionado6.enabled = false;

            }
            else if (selectedBoat == 5)
            {
                Selecionado1.enabled = false;
                Selecionado2.enabled = false;
                Selecionado3.enabled = false;
                Selecionado4.enabled = false;
                Selecionado5.enabled = true;
                Selecionado6.enabled = false;

            }
            else {
                Selecionado1.enabled = false;
                Selecionado2.enabled = false;
                Selecionado3.enabled = false;
                Selecionado4.enabled = false;
                Selecionado5.enabled = false;
                Selecionado6.enabled = true;
            }
            // Unowned boats show their price from getValorBarco; owned ones disable their buy
            // button and show "POSSUI".
            if (!owned1) valor1.text = "" + getValorBarco(1);
            else
            {
                Button b = valor1.GetComponentInParent<Button>();
                b.interactable = false;
                valor1.text = "POSSUI";
            }

            if (!owned2) valor2.text = "" + getValorBarco(2); 
            else 
            {
                Button b = valor2.GetComponentInParent<Button>();
                b.interactable = false;
                valor2.text = "POSSUI";
            }

            if (!owned3) valor3.text = "" + getValorBarco(3); 
            else
            {
                Button b = valor3.GetComponentInParent<Button>();
                b.interactable = false;
                valor3.text = "POSSUI";
            }
            
            if (!owned4) valor4.text = "" + getValorBarco(4); 
            else 
            {
                Button b = valor4.GetComponentInParent<Button>();
                b.interactable = false;
                valor4.text = "POSSUI";
            }
            
            if (!owned5) valor5.text = "" + getValorBarco(5); 
            else
            {
                Button b = valor5.GetComponentInParent<Button>();
                b.interactable = false;
                valor5.text = "POSSUI";
            }
            
            if (!owned6) valor6.text = "" + getValorBarco(6);
            else
            {
                Button b = valor6.GetComponentInParent<Button>();
                b.interactable = false;
                valor6.text = "POSSUI";
            }
        }
        else if (CONFIG_CANVAS.enabled)
        {
            // Button sprites mirror the GameControl sound flags on every frame, so they follow the
            // toggles without extra calls.
            if (GameControl.soundMusicON)
            {
                bt_musicON_OFF.image.sprite = ON_Sprite;
            }
            else
            {
                bt_musicON_OFF.image.sprite = OFF_Sprite;
            }
            if (GameControl.soundEffectsON)
            {
                bt_soundEffectsON_OFF.image.sprite = ON_Sprite;
            }
            else
            {
                bt_soundEffectsON_OFF.image.sprite = OFF_Sprite;
            }
        }

        // Runs apart from the chain above. The ad button needs both a ready rewarded video and a
        // next-ad time at or before the local DateTime.Now.
        if (MENU_CANVAS.enabled)
        {
            
            if (ADSScript.isRewardedVideoReady() && GameControl.getDtProximoAnuncio() <= System.DateTime.Now)
            {
               
                playAdVideo.gameObject.SetActive(true);
            }
            else
            {
               
                playAdVideo.gameObject.SetActive(false);
            }
        }




        // The countdowns run on every frame while their flags are set, whichever canvas is
        // enabled.
        if (activeConterIma) 
        {
            contAuxIma += Time.deltaTime;
            // The bar drops by 1/duration per second, so it reaches 0 as the counter reaches the
            // duration; a 10 s duration drains 0.1 per second, about 0.0017 per frame at 60 fps.
            imaBAR.fillAmount -= ((1.0f / GameControl.getDurationOfPowerUp("ima")) * Time.deltaTime);
            // Once elapsed time reaches the duration, the bar is hidden and the counter and flag
            // are reset, so the next activation starts from zero.
            if (contAuxIma >= GameControl.getDurationOfPowerUp("ima"))
            {
                imaUI.SetActive(false);
                contAuxIma = 0.0f;
                activeConterIma = false;
            }
        }
        if (activeConterX2)
        {
            contAuxX2 += Time.deltaTime;
            x2BAR.fillAmount -= ((1.0f / GameControl.getDurationOfPowerUp("x2")) * Time.deltaTime);
            if (contAuxX2 >= GameControl.getDurationOfPowerUp("x2"))
            {
                x2UI.SetActive(false);
                contAuxX2 = 0.0f;
                activeConterX2 = false;
            }
        }
	}

    /// <summary>
    /// Boat prices: boat 1 costs 0, 2 costs 900, 3 costs 1200, 4 costs 1450, 5 and 6 cost 2000, and
    /// any other index gives 0.
    /// </summary>
    private int getValorBarco(int i)
    {
        if (i == 1) return 0;
        else if (i == 2) return 900;
        else if (i == 3) return 1200;
        else if(i == 4) return 1450;
        else if(i == 5) return 2000;
        else if (i == 6)return 2000;
        else return 0;
    }

    /// <summary>
    /// Changes the selection only for an owned boat; an unowned or out-of-range index does nothing.
    /// selectedBoat must be set before JogoStart, because JogoStart re-reads getCurrentBoat to pick
    /// the prefab it spawns; Save comes afterwards.
    /// </summary>
    public void setBoatActive(int i)
    {

        if(i == 1 && owned1)
        {
            selectedBoat = i;
            GameObject.FindObjectOfType<newGame>().JogoStart();
            GameControl.Save();
        }
        else if (i == 2 && owned2)
        {
            selectedBoat = i;
            GameObject.FindObjectOfType<newGame>().JogoStart();
            GameControl.Save();
        }
        else if (i == 3 && owned3)
        {
            selectedBoat = i;
            GameObject.FindObjectOfType<newGame>().JogoStart();
            GameControl.Save();
        }
        else if (i == 4 && owned4)
        {
            selectedBoat = i;
            GameObject.FindObjectOfType<newGame>().JogoStart();
            GameControl.Save();
        }
        else if (i == 5 && owned5)
        {
            selectedBoat = i;
            GameObject.FindObjectOfType<newGame>().JogoStart();
            GameControl.Save();
        }
        else if (i == 6 && owned6)
        {
            selectedBoat = i;
            GameObject.FindObjectOfType<newGame>().JogoStart();
            GameControl.Save();
        }
        

    }

    /// <summary>
    /// Price doubles with each level, read through getLevelOfPowerUp: level 1 costs 1500, 2 costs
    /// 3000, 3 costs 6000, and any other level costs 12000.
    /// </summary>
    private int getValorIma()
    {
        if (GameControl.getLevelOfPowerUp("ima") == 1) return 1500;
        else if (GameControl.getLevelOfPowerUp("ima") == 2) return 3000;
        else if (GameControl.getLevelOfPowerUp("ima") == 3) return 6000;
        else return 12000;
    }

    /// <summary>
    /// Maps selectedBoat to one of the six boat objects, with barco1 as the fallback for values
    /// outside 1 to 6.
    /// </summary>
    public GameObject getCurrentBoat()
    {
        if (selectedBoat == 1) return barco1;
        else if (selectedBoat == 2) return barco2;
        else if (selectedBoat == 3) return barco3;
        else if (selectedBoat == 4) return barco4;
        else if (selectedBoat == 5) return barco5;
        else if (selectedBoat == 6) return barco6;
        else return barco1;
    }

    public int getSelectedBoat()
    {
        return selectedBoat;
    }
    /// <summary>
    /// Same price tiers as getValorIma, read for the "x2" power-up.
    /// </summary>
    private int getValorX2()
    {
        if (GameControl.getLevelOfPowerUp("x2") == 1) return 1500;
        else if (GameControl.getLevelOfPowerUp("x2") == 2) return 3000;
        else if (GameControl.getLevelOfPowerUp("x2") == 3) return 6000;
        else return 12000;
    }

    /// <summary>
    /// AtivarGameHUDUI also hides both power-up bars; then the score is reset and counting starts
    /// before the player may move, and the run's star count is zeroed.
    /// </summary>
    public void btMENU_IniciarJogo()
    {
        
        AtivarGameHUDUI();
        GameControl.resetPontuacao();
        GameControl.contarPontuacao(true);
        p.Jogando(true);
        p.PlayerCanMove(true);
        GameControl.estrelasDaCorrida = 0;
    }

    public void btMENU_Config()
    {
        AtivarConfigUI();
    }

    public void btMENU_Shop()
    {
        AtivarShopUI();
    }

    /// <summary>
    /// Marks the ad as shown right after requesting it, which moves the time that Update compares
    /// against DateTime.Now.
    /// </summary>
    public void btMENU_ExibirVideoDiario()
    {
        ADSScript.ShowRewardedAd();
        GameControl.setAnuncioExibido();
    }

    /// <summary>
    /// Saves before quitting so unsaved purchases and settings are kept.
    /// </summary>
    public void btMENU_Sair()
    {
        GameControl.Save();
        Application.Quit();
    }

    public void btMEMNU_ShowAchievements()
    {
        Social.ShowAchievementsUI();       
    }

    public void btMenu_ShowRanking()
    {
        // Uses the leaderboard ID constant from corridadebarcoinfinita.
        GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(corridadebarcoinfinita.leaderboard_ranking_geral);
    }
    

    public void btShop_Shop()
    {
        AtivarShopUI();
    }

    public void btShop_ShopBarcos()
    {
        AtivarShopBarcosUI();
    }
    /// <summary>
    /// Random.Range(0, 6) on ints returns 0 to 5, so a == 3 shows an interstitial about one time in
    /// six.
    /// </summary>
    public void btSHOP_Voltar()
    {
        AtivarMenuUI();
        int a = UnityEngine.Random.Range(0, 6);
        if (a == 3) ADSScript.ShowInterstialAd();
    }

    /// <summary>
    /// Only "ima" and "x2" are handled; other names do nothing. With 2000 stars at level 1, the
    /// price is 1500, so 500 stars remain, the level becomes 2 and the next price is 3000.
    /// </summary>
    public void btSHOP_Comprar(string nomeItem)
    {
        if(nomeItem == "ima")
        {
            if(getValorIma() <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorIma());
                GameControl.nivelIma += 1;
                GameControl.Save();
            }
        }
        else if(nomeItem == "x2")
        {
            if (getValorX2() <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorX2());
                GameControl.nivelX2 += 1;
                GameControl.Save();
            }
        }
    }

    /// <summary>
    /// Same check-deduct-save pattern per boat index; buying sets ownership but leaves selectedBoat
    /// unchanged, since selection goes through setBoatActive.
    /// </summary>
    public void btSHOP_ComprarBarco(int i)
    {
        if(i == 1)
        {
            if(getValorBarco(1) <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorBarco(1));
                owned1 = true;
                GameControl.Save();
            }
        }
        else if( i == 2)
        {
            if (getValorBarco(2) <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorBarco(2));
                owned2 = true;
                GameControl.Save();
            }
        }
        else if(i == 3)
        {
            if (getValorBarco(3) <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorBarco(3));
                owned3 = true;
                GameControl.Save();
            }
        }
        else if(i == 4)
        {
            if (getValorBarco(4) <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorBarco(4));
                owned4 = true;
                GameControl.Save();
            }
        }
        else if(i == 5)
        {
            if (getValorBarco(5) <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorBarco(5));
                owned5 = true;
                GameControl.Save();
            }
        }
        else if(i == 6)
        {
            if (getValorBarco(6) <= GameControl.numTotalEstrelas)
            {
                GameControl.diminuirEstrelas(getValorBarco(6));
                owned6 = true;
                GameControl.Save();
            }
        }



    }

    public void btCONFIG_Voltar()
    {
        AtivarMenuUI();
        int a = UnityEngine.Random.Range(0, 6);
        if (a == 3) ADSScript.ShowInterstialAd();
    }

    /// <summary>
    /// Flips the flag and saves at once; the config screen picks up the new sprite on the next
    /// Update.
    /// </summary>
    public void btCONFIG_ON_OFF_Musica()
    {
        GameControl.soundMusicON = !GameControl.soundMusicON;
        GameControl.Save();
    }

    public void btCONFIG_ON_OFF_EfeitosSonoros()
    {
        GameControl.soundEffectsON = !GameControl.soundEffectsON;
        GameControl.Save();
    }

    /// <summary>
    /// Stops the player before AtivarInGamePauseUI flips x and passes it to Jogando.
    /// </summary>
    public void btHUD_Pause()
    {
        p.PlayerCanMove(false);
        p.Jogando(false);
        AtivarInGamePauseUI();
    }

    /// <summary>
    /// AtivarGameHUDUI hides both bars, so they are shown again from the countdown flags and an
    /// active power-up stays visible after resuming.
    /// </summary>
    public void btPAUSE_Continuar()
    {
        AtivarGameHUDUI();
        imaUI.SetActive(activeConterIma);
        x2UI.SetActive(activeConterX2);
        x = !x;
        p.Jogando(true);
        p.PlayerCanMove(true);
    }

    /// <summary>
    /// Saves, flips x back, rebuilds the start scene via newGame on the GameController-tagged
    /// object, returns to the menu, and may show an interstitial.
    /// </summary>
    public void btPAUSE_Exit()
    {
        GameControl.Save();

        x = !x;
        GameObject.FindGameObjectWithTag("GameController").GetComponent<newGame>().JogoStart();
        AtivarMenuUI();
        int a = UnityEngine.Random.Range(0, 6);
        if (a == 3) ADSScript.ShowInterstialAd();
    }

    /// <summary>
    /// Rebuilds the start scene with the currently selected boat before saving and returning to the
    /// menu.
    /// </summary>
    public void btGAMEOVER_VoltarMenu()
    {
        GameObject.FindGameObjectWithTag("GameController").GetComponent<newGame>().JogoStart();
        GameControl.Save();
        AtivarMenuUI();
        int a = UnityEngine.Random.Range(0, 6);
        if (a == 3) ADSScript.ShowInterstialAd();
    }

    /// <summary>
    /// Restarts with the boat that newGame read last, without re-reading the current
    /// selection.
    /// </summary>
    public void btGAMEOVER_JogarNovamente()
    {
        GameObject.FindGameObjectWithTag("GameController").GetComponent<newGame>().startNewGame();
        AtivarGameHUDUI();
        GameControl.resetPontuacao();
        GameControl.contarPontuacao(true);
        p.Jogando(true);
        p.PlayerCanMove(true);
        GameControl.estrelasDaCorrida = 0;
    }

    /// <summary>
    /// Refills the bar and zeroes the counter, so a second pickup during an active one restarts the
    /// full duration.
    /// </summary>
    public void AtivarIMA()
    {
        imaUI.SetActive(true);
        imaBAR.fillAmount = 1.0f;
        activeConterIma = true;
        contAuxIma = 0.0f;
    }
    public void AtivarX2()
    {
        x2UI.SetActive(true);
        x2BAR.fillAmount = 1.0f;
        activeConterX2 = true;
        contAuxX2 = 0.0f;
    }

    /// <summary>
    /// Besides switching canvases, this stops score counting and player movement, so every path
    /// back to the menu halts the run.
    /// </summary>
    public void AtivarMenuUI()
    {
        MENU_CANVAS.enabled = true;
        SHOP_CANVAS.enabled = false;
        SHOP_BARCOS_CANVAS.enabled = false;
        CONFIG_CANVAS.enabled = false;
        GameHUD_CANVAS.enabled = false;
        GamePAUSE_CANVAS.enabled = false;
        GAMEOVER_CANVAS.enabled = false;

        GameControl.contarPontuacao(false);
        p.PlayerCanMove(false);
    }

    public void AtivarShopUI()
    {
        MENU_CANVAS.enabled = false;
        SHOP_CANVAS.enabled = true;
        SHOP_BARCOS_CANVAS.enabled = false;
        CONFIG_CANVAS.enabled = false;
        GameHUD_CANVAS.enabled = false;
        GamePAUSE_CANVAS.enabled = false;
        GAMEOVER_CANVAS.enabled = false;
    }

    public void AtivarShopBarcosUI()
    {
        MENU_CANVAS.enabled = false;
        SHOP_CANVAS.enabled = false;
        SHOP_BARCOS_CANVAS.enabled = true;
        CONFIG_CANVAS.enabled = false;
        GameHUD_CANVAS.enabled = false;
        GamePAUSE_CANVAS.enabled = false;
        GAMEOVER_CANVAS.enabled = false;
    }

    public void AtivarConfigUI()
    {
        MENU_CANVAS.enabled = false;
        SHOP_CANVAS.enabled = false;
        SHOP_BARCOS_CANVAS.enabled = false;
        CONFIG_CANVAS.enabled = true;
        GameHUD_CANVAS.enabled = false;
        GamePAUSE_CANVAS.enabled = false;
        GAMEOVER_CANVAS.enabled = false;
    }

    /// <summary>
    /// Hides both power-up bars; btPAUSE_Continuar re-shows them afterwards when their countdowns
    /// are still active.
    /// </summary>
    public void AtivarGameHUDUI()
    {
        MENU_CANVAS.enabled = false;
        SHOP_CANVAS.enabled = false;
        SHOP_BARCOS_CANVAS.enabled = false;
        CONFIG_CANVAS.enabled = false;
        GameHUD_CANVAS.enabled = true;
        GamePAUSE_CANVAS.enabled = false;
        GAMEOVER_CANVAS.enabled = false;

        imaUI.SetActive(false);
        x2UI.SetActive(false);
    }

    /// <summary>
    /// Toggles x on each pause and passes it to Jogando; movement is always turned off here.
    /// </summary>
    public void AtivarInGamePauseUI()
    {
        x = !x;
        p.Jogando(x);
        p.PlayerCanMove(false);
        MENU_CANVAS.enabled = false;
        SHOP_CANVAS.enabled = false;
        SHOP_BARCOS_CANVAS.enabled = false;
        CONFIG_CANVAS.enabled = false;
        GameHUD_CANVAS.enabled = false;
        GamePAUSE_CANVAS.enabled = true;
        GAMEOVER_CANVAS.enabled = false;
    }

    /// <summary>
    /// ObstaculoScript calls this when an object tagged Player enters its trigger. The high score
    /// is checked before score counting stops.
    /// </summary>
    public void AtivarGameOverUI()
    {
        MENU_CANVAS.enabled = false;
        SHOP_CANVAS.enabled = false;
        SHOP_BARCOS_CANVAS.enabled = false;
        CONFIG_CANVAS.enabled = false;
        GameHUD_CANVAS.enabled = false;
        GamePAUSE_CANVAS.enabled = false;
        GAMEOVER_CANVAS.enabled = true;

        GameControl.verificaHighScore();
        p.PlayerCanMove(false);
        GameControl.contarPontuacao(false);
        p.Jogando(false);
    }

}

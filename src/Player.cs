/*
 * Moves the boat forward along world x, switches it between three lanes and times the magnet and
 * x2 power-ups. Each Update re-finds the scene references by tag, picks a speed tier from
 * GameController's score, and places the boat at the lane marker's z with a yaw that shows the
 * turn. It then moves the boat and the camera follow target forward, eases the lane marker toward
 * the chosen lane and ends expired power-ups. MoverEsquerda and MoverDireita change linhaAtual
 * only while canMove is set, and GameController reads velocidadeAtual to set the score rate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour {

    public GameObject PlayerPrefab;
    public Menu menu;
    // Variáveis para as posições das linhas
    public Transform linhaEsquerda;
    public Transform linhaMeio;
    public Transform linhaDireita;
    public Transform linhaAtualTransform;
    /// <summary>
    /// -1 is left, 0 middle and 1 right; MoverEsquerda and MoverDireita keep it within that range.
    /// </summary>
    private int linhaAtual;
    private bool inGame;
    
    /// <summary>
    /// Distance per frame at 60 fps; Update assigns the exact literals that GameController compares
    /// against.
    /// </summary>
    public float velocidadeAtual = 0.3f;

    // Pegar o gc para verificar nivel dos powerups
    public GameController GameControl;
    public Camera cameraC;
    public GameObject BarreiraCreate;
    public GameObject BarreiraDestroy;
    public GameObject follow;
    public bool canMove;
    
    //Contadores auxiliares
    private bool changingLine;
    private float auxCounter;

    private bool movingRight;
    private bool movingLeft;

    public AudioClip[] SwipeSound;
    public AudioClip[] MusicBackground;
    public AudioSource AS_Swipe;
    public AudioSource AS_Coin;
    public AudioSource AS_Music;

    /// <summary>
    /// Seconds each power-up has been active, reset to 0 whenever its counter flag is off, so
    /// getTimeIma and getTimeX2 report 0 when idle.
    /// </summary>
    private float timeCounterIma = 0;
    private float timeCounterX2 = 0;
    bool contadorIma = false;
    bool contadorX2 = false; 

    bool imaAtivo;
    bool x2Ativo;

   

    // Use this for initialization
    void Start () {
        
        
       
    }
	
	// Update is called once per frame
	void Update () {
        // Runs every frame and overwrites any Inspector references with tagged scene objects, so
        // every tag listed there must exist.
        iniciarComponentes();

        // Script que ativa a movimentação e controle do barco
        if (GameControl.scoreAtual < 500)
        {
            velocidadeAtual = 0.3f;
        }
        else if (GameControl.scoreAtual < 800)
        {
            velocidadeAtual = 0.33f;
        }
        else if (GameControl.scoreAtual < 1300)
        {
            velocidadeAtual = 0.35f;
        }
        else if (GameControl.scoreAtual < 1800)
        {
            velocidadeAtual = 0.37f;
        }
        else if (GameControl.scoreAtual < 2400)
        {
            velocidadeAtual = 0.4f;
        }
        else if (GameControl.scoreAtual < 3000)
        {
            velocidadeAtual = 0.43f;
        }
        else
        {
            velocidadeAtual = 0.45f;
        }
        

        // For 0.08 seconds after a lane change, the boat yaws to 75 (left) or 110 (right) instead
        // of 90, giving a short tilt. Its x is kept, and z follows the lane marker.
        if (changingLine == true) 
        {
            auxCounter = auxCounter + Time.deltaTime;

            if (getMove() == 0)
            {
                PlayerPrefab.gameObject.transform.SetPositionAndRotation(new Vector3(PlayerPrefab.gameObject.transform.position.x, getYboat(), linhaAtualTransform.position.z), Quaternion.Euler(new Vector3(getRotXBoat(), 75, 0)));
            }
            else
            {
                PlayerPrefab.gameObject.transform.SetPositionAndRotation(new Vector3(PlayerPrefab.gameObject.transform.position.x, getYboat(), linhaAtualTransform.position.z), Quaternion.Euler(new Vector3(getRotXBoat(), 110, 0)));
            }
            
            if (auxCounter >= 0.08f) 
            {
                auxCounter = 0;
                changingLineSET(false);
            }
        }
        else 
        {
            PlayerPrefab.gameObject.transform.SetPositionAndRotation(new Vector3(PlayerPrefab.gameObject.transform.position.x, getYboat(), linhaAtualTransform.position.z), Quaternion.Euler(new Vector3(getRotXBoat(), 90, 0)));
        }

        // Translate works in local space, and with the yaw near 90 the boat's forward axis is
        // world +x. At 0.3 this gives 0.3 × 60 = 18 units per second.
        if (inGame == true)
        {
            // velocidadeAtual é a distância de um quadro a 60 quadros por segundo
            PlayerPrefab.gameObject.transform.Translate(new Vector3(0, 0, velocidadeAtual * 60 * Time.deltaTime));
            // A camera seguinte segue o player
            follow.transform.SetPositionAndRotation(new Vector3(PlayerPrefab.transform.position.x, 0 , 0), Quaternion.Euler(new Vector3(0, 90, 0)));
        }

        // Esse IF funciona como LERP lento que posiciona o barco na linha atual
        if (linhaAtual == -1)
        {
            linhaAtualTransform.transform.position = Vector3.Lerp(linhaAtualTransform.position, new Vector3(linhaEsquerda.position.x, linhaEsquerda.position.y, linhaEsquerda.position.z), 0.25f * 60 * Time.deltaTime);
            
        }
        else if (linhaAtual == 1)
        {
            linhaAtualTransform.transform.position = Vector3.Lerp(linhaAtualTransform.position, new Vector3(linhaDireita.position.x, linhaDireita.position.y, linhaDireita.position.z), 0.25f * 60 * Time.deltaTime);
        }
        else
        {
            linhaAtualTransform.transform.position = Vector3.Lerp(linhaAtualTransform.position, new Vector3(linhaMeio.position.x, linhaMeio.position.y, linhaMeio.position.z), 0.25f * 60 * Time.deltaTime);
        }

        // Scripts que controlam o tempo que os powerups devem ficar ativos
        if (contadorIma)
        {
            timeCounterIma += Time.deltaTime;
            if (imaAtivo == true && timeCounterIma >= GameControl.getDurationOfPowerUp("ima"))
            {
                FindObjectOfType<ColliderIma>().imaAtivo(false);
                imaAtivo = false;
                contadorIma = false;
              
            }
               
        }
        else
        {
            timeCounterIma = 0;
        }
        if (contadorX2)
        {
            timeCounterX2 += Time.deltaTime;
            if (x2Ativo == true && timeCounterX2 >= GameControl.getDurationOfPowerUp("x2"))
            {
                x2Ativo = false;
                contadorX2 = false;
            }
        }
        else
        {
            timeCounterX2 = 0;
        }

    }

    /// <summary>
    /// Vertical offset per boat: boat 2 gives -0.25, boat 3 gives -0.16, and every other value
    /// gives -0.5.
    /// </summary>
    public float getYboat()
    {
        if (menu.getSelectedBoat() == 1)
        {
            return -0.5f;
        }
        else if (menu.getSelectedBoat() == 2)
        {
            return -0.25f;
        }
        else if (menu.getSelectedBoat() == 3)
        {
            return -0.16f;
        }
        else if (menu.getSelectedBoat() == 4)
        {
            return -0.5f;
        }
        else if (menu.getSelectedBoat() == 5)
        {
            return -0.5f;
        }
        else if (menu.getSelectedBoat() == 6)
        {
            return -0.5f;
        }
        else
        {
            return -0.5f;
        }
    }
    /// <summary>
    /// Pitch is -3.75 for boats 1 to 6 and 0 for any other selection.
    /// </summary>
    public float getRotXBoat()
    {
        if (menu.getSelectedBoat() == 1)
        {
            return -3.75f;
        }
        else if (menu.getSelectedBoat() == 2)
        {
            return -3.75f;
        }
        else if (menu.getSelectedBoat() == 3)
        {
            return -3.75f;
        }
        else if (menu.getSelectedBoat() == 4)
        {
            return -3.75f;
        }
        else if (menu.getSelectedBoat() == 5)
        {
            return -3.75f;
        }
        else if (menu.getSelectedBoat() == 6)
        {
            return -3.75f;
        }
        else
        {
            return 0;
        }
    }

    // Método que define se o player esta jogando ou não
    public void Jogando(bool x)
    {
        inGame = x;
    }

    public bool isInGame()
    {
        return inGame;
    }

    // 0 = Esquerda , 1 = Direita
    public int getMove()
    {
        if (movingLeft)
        {
            return 0;
        }
        return 1;
    }
    public bool isX2Ative()
    {
        return x2Ativo;
    }
    /// <summary>
    /// Puts the lane marker on the right lane at once, without the lerp. linhaAtual is left as it
    /// is, so Update then eases the marker toward whatever lane that value names.
    /// </summary>
    public void playerStartLine()
    {
        Vector3 playerPosition = linhaAtualTransform.transform.position;
        // Set changes only the local copy; the assignment below is what moves the marker.
        playerPosition.Set(linhaDireita.position.x, linhaDireita.position.y, linhaDireita.position.z);
        linhaAtualTransform.transform.position = playerPosition;
        
    }
    // Métodos de SET que definem se o player esta indo para a esquerda ou direita
    public void setMove(int i)
    {
        if (i == 0)
        {
            movingLeft = true;
            movingRight = false;
        }
        else {
            movingLeft = false;
            movingRight = true;
        }
        
    }

    // Método que busca os componentes importantes do jogador na cena
    public void iniciarComponentes()
    {

        BarreiraCreate = GameObject.FindGameObjectWithTag("CreateCenario");
        linhaEsquerda = GameObject.FindGameObjectWithTag("linhaEsquerda").transform;
        linhaMeio = GameObject.FindGameObjectWithTag("linhaMeio").transform;
        linhaDireita = GameObject.FindGameObjectWithTag("linhaDireita").transform;
        linhaAtualTransform = GameObject.FindGameObjectWithTag("linha_Atual").transform;
        BarreiraDestroy = GameObject.FindGameObjectWithTag("DeleteCenario");
        follow = GameObject.FindGameObjectWithTag("Follow");
        PlayerPrefab = GameObject.FindGameObjectWithTag("Player");
        GameControl = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
        cameraC = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        
        
       
    }

    // Método para tocar o som das estrelas
    public void playCoinSound()
    {
        if (GameControl.soundEffectsON)
        {
            AS_Coin.Play();
        }
    }
    // Método para tocar o som do swipe, escolhendo entre um array de aúdios
    public void playSwipeSound()
    {
        if (GameControl.soundEffectsON)
        {
            // Random.Range with int arguments excludes the upper bound, so the index stays inside
            // SwipeSound; the array must not be empty.
            AS_Swipe.clip = SwipeSound[UnityEngine.Random.Range(0, SwipeSound.Length)];
            AS_Swipe.Play();
        }
        
    }
    // Métodos de alteração de linha, e verificação de limites. O método também reseta o contador e cancela os power ups ativos
    public void MoverDireita()
    {
        // The lane bound is checked first: at the right edge (1) the call does nothing, even when
        // canMove is true.
        if (linhaAtual != 1)
        {
            if (canMove)
            {
                linhaAtual = linhaAtual + 1;
                setMove(1);
                changingLineSET(true);
                playSwipeSound();
            }
        }
    }
    public void MoverEsquerda()
    {
        if (linhaAtual != -1)
        {
            if (canMove == true)
            {
                linhaAtual = linhaAtual - 1;
                setMove(0);
                changingLineSET(true);
                playSwipeSound();
            }
        }
    }

    /// <summary>
    /// Jumps straight to lane i and clears all power-up state. It also sets CenarioGenerator's
    /// counter back to cenarioCont, so the next scenario spawns at x = 23.09 × cenarioCont. Values
    /// other than -1 and 1 lerp to the middle lane.
    /// </summary>
    public void alterLinha(int i)
    {
        linhaAtual = i;
        GameObject.FindGameObjectWithTag("GameController").GetComponent<CenarioGenerator>().resetCont();
        timeCounterIma = 0;
        timeCounterX2 = 0;
        contadorIma = false;
        contadorX2 = false;
        imaAtivo = false;
        x2Ativo = false;
        FindObjectOfType<ColliderIma>().imaAtivo(false);
    }

    // Métodos que verificam a quantidade de estrelas coletadas, e soma no score do jogador, para cada estrela coletada
    public void aumentarEstrelas()
    {
        GameControl.Aumentar1Estrela();
    }
    public void aumentarEstrelasDouble()
    {
        GameControl.Aumentar2Estrelas();
    }

    // GETS E SETS
    public float getTimeIma()
    {
        return timeCounterIma;
    }
    public float getTimeX2()
    {
        return timeCounterX2;
    }
    private bool isChangingLine()
    {   
        return changingLine;
    }

    private void changingLineSET(bool b)
    {
        changingLine = b;
    }
    

    // Métodos que ativam os power ups
    public void imaPowerUp()
    {
        FindObjectOfType<ColliderIma>().imaAtivo(true);

        if (contadorIma == false)
        {
            contadorIma = true;
        }
        else{
            timeCounterIma = 0;
        }
        imaAtivo = true;
        FindObjectOfType<Menu>().AtivarIMA();
    }
    /// <summary>
    /// Uses the same timer handling as the magnet but toggles no collider; other code reads x2Ativo
    /// through isX2Ative.
    /// </summary>
    public void X2PowerUp()
    {
        if (contadorX2 == false)
        {
            contadorX2 = true;
        }
        else{
            timeCounterX2 = 0;
        }
        
        x2Ativo = true;
        FindObjectOfType<Menu>().AtivarX2();
    }
    /// <summary>
    /// Both lane-change methods check this gate; the in-game flag is set separately by Jogando.
    /// </summary>
    public void PlayerCanMove(bool b)
    {
        canMove = b;
    }



}

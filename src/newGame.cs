/*
 * Builds the playfield. JogoStart re-reads the selected boat prefab from Menu, destroys the
 * previous scene, instantiates the start scenery and boat under posicao, then calls alterLinha(0)
 * on the GameController-tagged object's Player. startNewGame does the same but reuses the boat
 * prefab read earlier. DestroyCenario removes both instances and every Cenario-tagged object.
 */
using UnityEngine;

public class newGame : MonoBehaviour {

    private GameObject Player;
    public GameObject CenarioStart;
    public Transform posicao;
    public Menu menu;

    private GameObject cenarioStartInstanciado;
    private GameObject PlayerInstanciado;
  
	// Use this for initialization
	void Start () {
        Player = menu.getCurrentBoat();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void JogoStart()
    {
        Player = menu.getCurrentBoat();
        DestroyCenario();
        cenarioStartInstanciado = Instantiate(CenarioStart, posicao);
        PlayerInstanciado = Instantiate(Player, posicao);
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Player>().alterLinha(0);
    }

    public void startNewGame()
    {
        DestroyCenario();
        cenarioStartInstanciado = Instantiate(CenarioStart, posicao);
        PlayerInstanciado = Instantiate(Player, posicao);
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Player>().alterLinha(0);
    }

    public void DestroyCenario()
    {
        GameObject[] cenarios = GameObject.FindGameObjectsWithTag("Cenario");
        Destroy(PlayerInstanciado);
        Destroy(cenarioStartInstanciado);

        if(cenarios.Length > 0)
        {
            foreach(GameObject g in cenarios)
            {
                Destroy(g);
            }
        }
    }

   
}

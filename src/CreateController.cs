/*
 * When a collider tagged Cenario leaves this object's trigger, it asks the scene's
 * CenarioGenerator for the next scenario. It then blocks further requests for 0.3 seconds, using a
 * timer counted in Update.
 */
using UnityEngine;

public class CreateController : MonoBehaviour {

    public GameObject CreateCollider;
    CenarioGenerator Gerador_Cenario;
    bool creating;
    private float t;
	// Use this for initialization
	void Start () {
        Gerador_Cenario = FindObjectOfType<CenarioGenerator>();
        // The trigger marker stays invisible during play.
        CreateCollider.GetComponent<MeshRenderer>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (creating) {
            t += Time.deltaTime;
            if (t >= 0.3) {
                creating = false;
                t = 0;
            }
           
        }
		
	}
    private void OnTriggerExit(Collider other)
    {
        if (!creating)
        {
            if (other.tag == "Cenario")
            {
                creating = true;
                Gerador_Cenario.CreateCenario();
            }
        }
    }
}

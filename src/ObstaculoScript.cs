using UnityEngine;
/// <summary>
/// Obstacle that ends the run when it touches an object tagged Player.
/// </summary>
public class ObstaculoScript : MonoBehaviour {

    private Menu Menu;

    public GameObject PrefabObstaculo;
	// Use this for initialization
	void Start () {
        Menu = FindObjectOfType<Menu>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Menu.AtivarGameOverUI();
        }
    }
}

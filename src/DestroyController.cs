using UnityEngine;

public class DestroyController : MonoBehaviour {
    GameObject Cenario;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
            // Any object entering is destroyed; no tag is checked.
            Destroy(other.gameObject);
    }
}

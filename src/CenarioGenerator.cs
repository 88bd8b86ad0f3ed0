using UnityEngine;

public class CenarioGenerator : MonoBehaviour {
    
    public GameObject[] Cenarios_Prefabs;
    private GameObject CenarioAtivoPrefab;
    // Cont serve como um Offset, para verificar onde deve ser gerarado o próximo cenário
    public int cenarioCont;
    int cont;
    
    void Start () {
		
	}

	void Update () {
		
	}
    public void resetCont()
    {
        cont = cenarioCont;
    }

    /// <summary>
    /// Segments are laid end to end along x, 23.09 units apart: cont 3 spawns at x = 69.27. The
    /// prefab array must not be empty.
    /// </summary>
    public void CreateCenario(){
        // Gera um prefab do array, baseado no offset
        CenarioAtivoPrefab = Cenarios_Prefabs[UnityEngine.Random.Range(0, Cenarios_Prefabs.Length)];
        
        Instantiate(CenarioAtivoPrefab, new Vector3(23.09f * cont, 1, 0), Quaternion.Euler(new Vector3(-90, 0, 0)));
        cont++;
    }
}

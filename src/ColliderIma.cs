using UnityEngine;

/// <summary>
/// The magnet's trigger around the boat: while its Collider is on, a star that enters it is collected.
/// </summary>
public class ColliderIma : MonoBehaviour {

    public void imaAtivo(bool ativo)
    {
        GetComponent<Collider>().enabled = ativo;
    }

    // Conta a estrela pelo Player (dobrada com o x2 ativo), toca o som e remove a estrela
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Estrela")
        {
            Player p = GameObject.FindGameObjectWithTag("GameController").GetComponent<Player>();
            if (p.isX2Ative())
            {
                p.aumentarEstrelasDouble();
            }
            else
            {
                p.aumentarEstrelas();
            }
            p.playCoinSound();
            Destroy(other.gameObject);
        }
    }
}

using UnityEngine;

public class SwipeControl : MonoBehaviour
{
    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;

    public Player p;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Métodos que verificam o clique na tela, e verificam os movimentos de swipe para mover o player
        if (p.isInGame())
        {
            // A and D drive the same moves as swipes, for keyboard play.
            if (Input.GetKeyDown(KeyCode.A))
            {
                p.MoverEsquerda();
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                p.MoverDireita();
            }

            //create touch method
            if (Input.touches.Length > 0)
            {
                // Only the first touch is tracked; the start point persists until a later Ended
                // phase.
                Touch t = Input.GetTouch(0);
                if (t.phase == TouchPhase.Began)
                {
                    //save began touch 2d point
                    firstPressPos = new Vector2(t.position.x, t.position.y);
                }
                // After normalizing, a swipe counts as horizontal only within 30 degrees of the x
                // axis (|y| < 0.5); steeper diagonals trigger no move. A tap with no movement
                // normalizes to zero and matches nothing.
                if (t.phase == TouchPhase.Ended)
                {
                    //save ended touch 2d point
                    secondPressPos = new Vector2(t.position.x, t.position.y);

                    //create vector from the two points
                    currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

                    //normalize the 2d vector
                    currentSwipe.Normalize();

                    //swipe upwards
                    if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
                    {
                        // Vertical swipes are only logged.
                        Debug.Log("up swipe");
                    }
                    //swipe down
                    if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
                    {
                        Debug.Log("down swipe");
                    }
                    //swipe left
                    if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
                    {
                        p.MoverEsquerda();

                    }
                    //swipe right
                    if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
                    {
                        p.MoverDireita();
                    }
                }
            }
        }
        
    }
}

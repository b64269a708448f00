/*
 * Bounce crate: each entry of a Saltopandastico collider launches the player by setting
 * PlayerController's vertical speed to jumpSpeed and adds a point to Score. On the fifth bounce
 * the child Rigidbodies go non-kinematic and Update destroys the crate, and the protagonist's jump
 * animation is held on while the collider stays inside.
 */
using UnityEngine;

public class Rompecajassaltadoras : MonoBehaviour {
public Component[] caja;
public Component[] fadeout;
public bool destruida = false;
public Score Score;
public int contadorsalto = 0;
public Animator animator;
public PlayerController PlayerController;
public GameObject protagonista;
	// Use this for initialization
	
    public void Start()
    {
        caja = gameObject.GetComponentsInChildren<Rigidbody>();
        fadeout = gameObject.GetComponentsInChildren<MeshRenderer>();
        // Needs protagonista assigned; replaces any Inspector Animator.
        animator = protagonista.GetComponent<Animator>();
    }
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Saltopandastico")
        {
            // Works in mid-air too, since PlayerController keeps its vertical speed across frames.
            PlayerController.moveDirection.y = PlayerController.jumpSpeed;
            contadorsalto ++;
            // E.g. from 0, five bounces reach 5, and Score.Update trades that for one life and
            // resets to 0.
            Score.puntos = Score.puntos + 1;
            if(contadorsalto >= 5)
            {
                foreach(Rigidbody r in caja)
                {
                r.isKinematic = false;
                }
                destruida = true;
            }
        }
    }

    public void OnTriggerStay(Collider col)
    {
        if(col.tag == "Saltopandastico")
        {
            // Set on every physics step inside the trigger, so it holds even on grounded frames
            // where PlayerController clears it.
            animator.SetBool("IsJumping",true);
        }
    }
    public void Update()
    {
        if(destruida && contadorsalto >= 5)
        {
        // Both conditions are set together at the fifth bounce, so removal follows on the next
        // frame.
        Destroy(gameObject);
        }
    }

    public void OnTriggerExit(Collider col)
    {
        if(col.tag == "Player")
        {
            animator.SetBool("IsJumping",false);
        }
    }
}

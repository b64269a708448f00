/*
 * Tracks player lives from 0 to 3, shows the matching texture and handles death. PierdeVida
 * subtracts damage and starts five seconds of invulnerability; Update picks the texture and, at
 * zero, plays the dying animation, stops PlayerController input, and after 0.7 seconds restores 3
 * lives and moves the player to the checkpoint.
 */
using UnityEngine;

public class Health : MonoBehaviour {
public GUITexture healthTexture; // Current Texture displayed
public Texture2D healthllena;  //3HP
public Texture2D healthcasillena;   //2HP
public Texture2D healthcasivacia;   //1HP
public Texture2D healthvacia;        //0HP
public Animator animator;
public GameObject protagonista;
public GameObject checkpoint;
public int health = 3;       // Player's Health
public PlayerController PlayerController;
public float contadormuerte;
public bool invulnerable;
public float contadorinvulnerable;

    
    // Use this for initialization

    public void Start ()
    {
       // Replaces any Inspector Animator with the protagonist's, so protagonista must be assigned.
       animator = protagonista.GetComponent<Animator>();
    }
    
    // This function should get called when we take damage

    public void PierdeVida (int damage)
    {
        // A call during invulnerability is ignored whole, heals included; two falls within 5
        // seconds cost one life.
        if(!invulnerable)
        {
            health = health - damage;
            invulnerable = true;
            // Invoked by name; renaming quitarinvulnerabilidad would leave invulnerable set for
            // good.
            Invoke("quitarinvulnerabilidad", 5);
        }
    }

    public void quitarinvulnerabilidad()
    {
        invulnerable = false;
    }

    // Update is called once per frame
    public void Update ()
    {
        if(health == 3)
        {
        healthTexture.texture = healthllena;
        }
        if(health == 2)
        {
        healthTexture.texture = healthcasillena;
        }
        if(health == 1)
        {
        healthTexture.texture = healthcasivacia;
        }
        
        if(health == 0)
        {
        healthTexture.texture = healthvacia;
        animator.SetBool("Isdying",true);
        // Setting muerte makes PlayerController stop reading input and clear its animation flags.
        PlayerController.muerte = true;

            if (PlayerController.muerte)
            {

                // Death delay: e.g. at 50 fps about 35 frames pass with health at 0 before the
                // respawn.
                contadormuerte = contadormuerte + Time.deltaTime;
                if (contadormuerte >= 0.7f)
                {

                health = 3;
                contadormuerte = 0;
                animator.SetBool("Isdying",false);
                protagonista.transform.position = checkpoint.transform.position;
                PlayerController.muerte = false;

                }
            }
        // Printed on every frame health is 0, not just once.
        print("Player has died");
        }

        // The clamps run after the texture checks: health -1 becomes 0 here and death starts on
        // the next frame, and 4 from Score's bonus becomes 3.
        if(health < 0)
        health = 0;

        if(health > 3)
        health = 3;
        
    }
}

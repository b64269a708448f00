/*
 * Gamepad-driven player with the same movement model as Player: vertical speed kept across frames,
 * gravity subtracted every frame, a jump to jumpSpeed when grounded, forward input along the
 * facing and turning from the horizontal axis. It also plays the jump sound, toggles the punch
 * hitbox with X, swaps the main and aiming cameras and orbits the main camera with the right
 * stick. Health writes muerte and Rompecajassaltadoras writes moveDirection from outside.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
public float speed = 3;
public float jumpSpeed = 8;
public float gravity = 20;
public float movespeed;
public Animator animator;
public GameObject punos;
public GameObject camaraprincipal;
public GameObject camaradisparo;
/// <summary>
/// Set by Health on death; while true no input is read and Update clears the animation flags.
/// </summary>
public bool muerte = false;
public AudioSource audioandar;
public AudioSource audiosaltar;
public GameObject jugador;
public GameObject girocamara;
/// <summary>
/// Public so Rompecajassaltadoras can set y to jumpSpeed; the grounded reset keeps an upward value,
/// so a bounce survives.
/// </summary>
public Vector3 moveDirection = Vector3.zero;

void Start () 
{
    animator = GetComponent<Animator>();
}

void Update()
{
    if (muerte == false)
    {
        float momentum = moveDirection.y;

        CharacterController controller = GetComponent<CharacterController>();
        moveDirection = new Vector3(0,0,Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
        moveDirection += Vector3.up * momentum;
        movespeed = Input.GetAxis("Vertical");

         if (controller.isGrounded)
         {
            // On the ground a fall starts again from rest; the upward speed of a jump or a bounce stays.
            if (moveDirection.y < 0) moveDirection.y = 0;

            if (movespeed != 0 && moveDirection.y <= 0)

            {

            animator.SetBool("IsWalking",true);
            }

            else
            {
            animator.SetBool("IsWalking",false);
            }
           
            // GetButton is true on every held frame, so holding A jumps again on landing.
            if (Input.GetButton("360_AButton"))
            {
    
            moveDirection.y = jumpSpeed;
            animator.SetBool("IsJumping",true);
            animator.SetBool("IsWalking",false);
            // Starts with the jump and is stopped on the next grounded frame without the button.
            audiosaltar.Play();
            }
	    else
	    {
            animator.SetBool("IsJumping",false);
            audiosaltar.Stop();
	    }
         }
        moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
        controller.Move(moveDirection * Time.deltaTime);
        // Per frame: axis 1 at speed 3 turns 3 degrees each frame.
        transform.Rotate(0,Input.GetAxis("Horizontal")* speed, 0);

        if (Input.GetButtonDown("360_XButton"))
        {
            animator.SetBool("Isatacking",true);
            punos.SetActive(true);
        }
        else if (Input.GetButtonUp("360_XButton"))
        {
              animator.SetBool("Isatacking",false);
            punos.SetActive(false);
        }
        if (Input.GetButtonDown("360_LeftThumbstickButton"))
        {

            // Each press leaves exactly one of the two cameras active.
            if(camaraprincipal.activeSelf)
            {
                camaraprincipal.SetActive(false);
                camaradisparo.SetActive(true);
            }
            else if(!camaraprincipal.activeSelf)
            {
                camaradisparo.SetActive(false);
                camaraprincipal.SetActive(true);
            }
        }

        // Stick value 1 orbits the main camera 2 degrees a frame around the player about world up,
        // whichever camera is active.
        camaraprincipal.transform.RotateAround(transform.position, Vector3.up, Input.GetAxis("RightStick") * 2);
    }

    else
    {
        animator.SetBool("Isatacking",false);
        animator.SetBool("IsJumping",false);
            animator.SetBool("IsWalking",false);
    }

     

}
}

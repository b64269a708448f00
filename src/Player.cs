/*
 * Keyboard-driven player for a timed match. While Contador_juego.cuentaminutos is under 10 and
 * muerte is false, Update moves it with a CharacterController, turns it, handles jump, punch and
 * camera keys and drives the Animator. Once the count reaches 10 it reads the three Puntuacion
 * components tagged Puntuacion and writes the outcome to mensaje on every frame.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{
	/// <summary>
	/// speed scales forward motion per second, turning per frame and the camera step.
	/// </summary>
	public float speed = 3;
	public float jumpSpeed = 8;
	public float gravity = 20;
	public float movespeed;
	public Animator animator;
	public GameObject punos;
	public GameObject camaraprincipal;
	public bool muerte = false;
	public Contador_juego Contador_juego;
	public Puntuacion puntuacion;
	public int puntosjugador1;
	public int puntosjugador2;
	public int puntosjugador3;
	public GUIText mensaje;
	public GameObject[] Puntuaciones;
	public Vector3 moveDirection = Vector3.zero;

	void Start () 
	{
		// Replaces any Inspector Animator with the one on this object.
		animator = GetComponent<Animator>();
	}

	void Update()
	{
		if(Contador_juego.cuentaminutos < 10)
		{
			if (muerte == false)
		{
		// Only the vertical speed carries across frames, so gravity accumulates; the forward part
		// is rebuilt from input each frame.
		float momentum = moveDirection.y;

		// Fetched every frame; this object needs a CharacterController.
		CharacterController controller = GetComponent<CharacterController>();
		moveDirection = new Vector3(0,0,Input.GetAxis("Vertical"));
		// Turns the local forward input into world space, so Vertical moves along the facing.
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		moveDirection += Vector3.up * momentum;
		movespeed = Input.GetAxis("Vertical");

		 if (controller.isGrounded)
         {
			// On the ground a fall starts again from rest; the upward speed of a jump stays.
			if (moveDirection.y < 0) moveDirection.y = 0;

		 	// Walking shows only with forward input and no upward speed.
		 	if (movespeed != 0 && moveDirection.y <= 0)

		 	{

		    animator.SetBool("IsWalking",true);
		    }

		    else
		    {
		    animator.SetBool("IsWalking",false);
		    }
           
			if (Input.GetButton("Jump"))
			{
	
			// Jump speed 8 against gravity 20 per second rises for 0.4 seconds.
			moveDirection.y = jumpSpeed;
			animator.SetBool("IsJumping",true);
			animator.SetBool("IsWalking",false);
			}

			else animator.SetBool("IsJumping",false);
         }

        // Applied on the ground as well, which keeps the controller pressed down; the grounded
        // reset zeroes the fall again next frame.
        moveDirection.y = moveDirection.y - (gravity * Time.deltaTime);
        controller.Move(moveDirection * Time.deltaTime);
        // Per frame, not per second: axis 1 at speed 3 turns 3 degrees each frame.
        transform.Rotate(0,Input.GetAxis("Horizontal")* speed, 0);

        // The punch hitbox is active while B is held: on at press, off at release.
        if (Input.GetKeyDown(KeyCode.B))
        {
        	animator.SetBool("Isatacking",true);
            punos.SetActive(true);
        }
        else if (Input.GetKeyUp(KeyCode.B))
        {
            animator.SetBool("Isatacking",false);
            punos.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.Q) && camaraprincipal.activeSelf)
		{
			// Each Q press turns the camera 30 degrees (10 times speed 3) about its own axes.
			camaraprincipal.transform.Rotate(0,10*speed,0);

		}
		if (Input.GetKeyDown(KeyCode.W) && camaraprincipal.activeSelf)
		{
			camaraprincipal.transform.Rotate(0,-10*speed,0);

		}
	}

		else
	{
            // While dead, every animation flag is cleared so no move animation keeps playing.
            animator.SetBool("Isatacking",false);
            animator.SetBool("IsJumping",false);
            animator.SetBool("IsWalking",false);
	}

		}
		else
		{
			// Needs at least three tagged objects; the array order decides which score counts as
			// player 1, 2 or 3.
			Puntuaciones = GameObject.FindGameObjectsWithTag("Puntuacion");
			// Counts down so that index i - 1 runs 2, 1, 0.
			for(int i = 3; i > 0; i --)
			{
				puntuacion = Puntuaciones[i - 1].GetComponent<Puntuacion>();
				if(i == 1)
				{
					puntosjugador1 = puntuacion.puntos;
				}

				else if(i == 2)
				{
					puntosjugador2 = puntuacion.puntos;
				}
				else if(i == 3)
				{
					puntosjugador3 = puntuacion.puntos;
				}

			}
		// Once time is up, every outcome writes its message: all equal, two tied above the third,
		// or a sole winner.
		if(puntosjugador1 == puntosjugador2 && puntosjugador1 == puntosjugador3)
		mensaje.text = "Los jugadores han empatado.";

		else if (puntosjugador1 == puntosjugador2 && puntosjugador1 > puntosjugador3)
		{
			// E.g. 30, 30, 10 lands here; 10, 10, 30 fails the 'above the third' test and reaches
			// the player 3 branch.
			mensaje.text = "Los jugadores 1 y 2 han ganado.";
		}

		else if (puntosjugador2 == puntosjugador3 && puntosjugador2 > puntosjugador1)
		{
			mensaje.text = "Los jugadores 2 y 3 han ganado.";
		}

		else if (puntosjugador1 == puntosjugador3 && puntosjugador1 > puntosjugador2)
		{
			mensaje.text = "Los jugadores 1 y 3 han ganado.";
		}

		else if(puntosjugador1 > puntosjugador2 && puntosjugador1 > puntosjugador3)
		{
			// E.g. 40, 30, 30: no tie branch matches, and player 1 is above both.
			mensaje.text = "El jugador 1 ha ganado.";
		}
		else if (puntosjugador2 > puntosjugador1 && puntosjugador2 > puntosjugador3)
		{
			mensaje.text = "El jugador 2 ha ganado.";
		}
		else if(puntosjugador3 > puntosjugador1 && puntosjugador3 > puntosjugador2)
		mensaje.text = "El jugador 3 ha ganado.";
		}
	}

}

/*
 * Moves the player's CharacterController from input each frame and drives the animator flags and
 * sounds for walking, jumping and punching. The Vertical axis moves forward and back, the
 * Horizontal axis turns, and jump and punch come from a button or a key. Only the vertical speed
 * carries over between frames in moveDirection.y; the horizontal part is rebuilt from input every
 * frame. While sufretrampa is true, which PuntuacionPandoo sets and clears for traps, input is
 * ignored and only the walk and jump flags are cleared.
 */
using UnityEngine;
using UnityEngine.Networking;

public class PlayerControllerMulti : NetworkBehaviour
{
	public float speed = 3.0F;
	public float jumpSpeed = 8.0F;
	public float gravity = 20.0F;
	public Vector3 moveDirection = Vector3.zero;
	public float movespeed;
	public Animator anim;
	public GameObject punos;
	public bool estoyentierra = false;
	public Gameplayer GamePlayerScript;
	public bool obtenerpuntos;
	public bool sufretrampa;
	public bool muerte;
	public float contadoranimpuno;
	public int animador;
	public AudioSource saltoaudio;
	public AudioSource andaraudio;
	public AudioSource ataqueaudio;
	public GameObject camaraprincipal;



	void Start() {
		anim = GetComponent<Animator>();
		saltoaudio = GameObject.Find("Saltar_Pandoo").GetComponent<AudioSource>();
		andaraudio = GameObject.Find("Andar_Pandoo").GetComponent<AudioSource>();
		ataqueaudio = GameObject.Find ("Ataque_Pandoo").GetComponent<AudioSource> ();

	}

	void Update ()
	{
		punos = GameObject.FindGameObjectWithTag ("Ataque");
		if (!sufretrampa) {

			// Saved before the rebuild below so jumps and falls continue across frames, while
			// forward speed stops as soon as the stick is released.
			float currentY = moveDirection.y;

			CharacterController controller = GetComponent<CharacterController>();
			
			moveDirection = new Vector3 (0, 0, Input.GetAxis ("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			moveDirection +=  (Vector3.up * currentY);
			movespeed = Input.GetAxis("Vertical");

			if (controller.isGrounded) {
				estoyentierra = true;
				// On the ground a fall starts again from rest; the upward speed of a jump stays.
				if (moveDirection.y < 0) moveDirection.y = 0;

				// Walking is shown only while grounded and not rising, so the walk loop stops on
				// the frame a jump starts.
				if (movespeed != 0 && moveDirection.y <=0) {
					anim.SetBool ("IsWalking", true);
					if(!andaraudio.isPlaying){
						andaraudio.Play();

				}

				} else {

						anim.SetBool ("IsWalking", false); 
						andaraudio.Stop ();
				}

				if (Input.GetButton ("360_AButton") || Input.GetKey(KeyCode.Space)) {
					// With jumpSpeed 8 and gravity 20 the upward speed runs out after 8 / 20 = 0.4
					// seconds.
					moveDirection.y = jumpSpeed;
					saltoaudio.Play ();
					anim.SetBool ("IsJumping", true);
					anim.SetBool ("IsWalking", false);

				
					}else {
						anim.SetBool ("IsJumping", false);
						saltoaudio.Stop ();}

				

				
		
			} else {
				estoyentierra = false;

			}
			// Gravity is applied on the ground too. The next grounded frame clamps the small
			// negative y back to 0, while the downward move keeps the controller against the
			// floor.
			moveDirection.y -= gravity * Time.deltaTime;
			controller.Move(moveDirection * Time.deltaTime);
			
			// The turn is measured per frame, not per second: at full stick, speed 3 at 60 frames
			// a second gives 180 degrees a second.
			transform.Rotate (0,(Input.GetAxis("Horizontal"))*speed,0);
			
	
			
			if(Input.GetButtonDown("360_XButton") || Input.GetKeyDown(KeyCode.B)){
				anim.SetBool ("Isatacking", true); 
				if(!ataqueaudio.isPlaying){
					ataqueaudio.Play();
				}
				// Isatacking is cleared after half a second. PuntuacionPandoo and RompecajaMulti
				// read this flag on the punch collider's parent to decide whether contact counts
				// as a hit.
				Invoke("restableceanimpuno",0.5f);
			}
			// camaraprincipal is never assigned in this class. Each frame it orbits the player by
			// twice the right-stick value in degrees.
			camaraprincipal.transform.RotateAround(transform.position, Vector3.up,Input.GetAxis("RightStick")*2);

		} else {
				anim.SetBool ("IsWalking", false);
				anim.SetBool ("IsJumping", false);
				anim.SetBool ("IsWalking", false);
		}

	}
	
	void restableceanimpuno(){
		anim.SetBool ("Isatacking", false); 
		
	}
}

/*
 * Magnet power-up: Start finds the shared sound, Player contact plays it, hides the Imanmesh child
 * and sets Iman_activado, and Update destroys the object after 20 seconds.
 */
using UnityEngine;

public class Iman_puntos : MonoBehaviour 
{

    public bool Iman_activado;
    public float contadoriman;
    public AudioSource audioitem;

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            Iman_activado = true;
            audioitem.Play();
            // Hiding only the mesh child keeps this object, its trigger and its timer alive until
            // the 20 seconds end.
            transform.Find("Imanmesh").gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    public void Update()
    {
        if (Iman_activado)
        {
            contadoriman = contadoriman + Time.deltaTime;
            if (contadoriman >= 20)
            {
                Iman_activado = false;
                Destroy(gameObject);
            }
        }
    }

    public void Start()
    {
        // Needs an object named Item with an AudioSource in the scene when this starts.
        audioitem = GameObject.Find("Item").GetComponent<AudioSource>();
    }
}

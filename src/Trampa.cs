/*
 * Calls QuitaPuntos(20) on the assigned Puntuacion whenever a collider tagged Player enters this
 * object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class Trampa : MonoBehaviour
{
    public Puntuacion Puntuacion;

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            Puntuacion.QuitaPuntos(20);
        }
    }

    public void Main()
    {
    }
}

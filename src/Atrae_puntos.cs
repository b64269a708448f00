/*
 * Holds references for a points magnet (an Iman_puntos, its object, an on flag and a list that
 * starts empty), with no behaviour of its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class Atrae_puntos : MonoBehaviour 
{

	public Iman_puntos Iman_puntos;
	public GameObject iman_objeto;
	public bool Iman_activado;
	public List<GameObject> puntosRange = new List<GameObject>();
}

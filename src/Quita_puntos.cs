using UnityEngine;

/// <summary>
/// Has no members.
/// </summary>
public class Quita_puntos : MonoBehaviour 
{
}

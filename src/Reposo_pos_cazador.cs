using UnityEngine;

/// <summary>
/// Has no members.
/// </summary>
public class Reposo_pos_cazador : MonoBehaviour {
}

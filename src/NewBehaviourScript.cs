using UnityEngine;

/// <summary>
/// Empty Start and Update; nothing happens when attached.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}

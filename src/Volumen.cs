using UnityEngine;

/// <summary>
/// Links the global audio volume to a UI slider and keeps this object across scene loads.
/// </summary>
public class Volumen : MonoBehaviour {
	// Update is called once per frame
	public void Update () {
		// Sets the volume every frame, in the 0..1 range AudioListener expects. A scene load
		// destroys the slider: the next scene's Slider takes over, and a scene without one keeps
		// the last volume.
		if (mySlider == null && GameObject.Find("Slider") != null) Start();
		if (mySlider != null) AudioListener.volume=mySlider.value;
	}

    public void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
			
	void Start () {

		//get the slider component
        mySlider = GameObject.Find("Slider").GetComponent<UnityEngine.UI.Slider>();
	}

    public UnityEngine.UI.Slider mySlider;
}

using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Audio : MonoBehaviour
{
/*Este codigo es STICKY AUDIO con el cual conseguimos que las pistas de audio se reproduzcan
 * en las multiples escenas, por lo que actualiza en tiempo real las ajustes de los volumenes de audio
 */
	public Slider mySlider;
	
	/// <summary>
	/// Survives scene loads, so the volume it sets applies in every later scene.
	/// </summary>
	void Awake(){DontDestroyOnLoad(this.gameObject);}
	void Start()
	{
		// Looked up by name, so the starting scene needs an object called Slider.
		mySlider = GameObject.Find("Slider").GetComponent<Slider>();
	}
	void Update()
	{
		// A scene load destroys the slider: the next scene's Slider takes over, and a scene
		// without one keeps the last volume.
		if (mySlider == null && GameObject.Find("Slider") != null) Start();
		if (mySlider != null) AudioListener.volume = mySlider.value;	
	}
	
}

// Stand-in of the Unity engine's UI: the slider's value, as the scripts read it.
namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float value;
	}
}

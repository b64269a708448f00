using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Base of the image effects: renders with shader, through a material made from it once.
	/// </summary>
	public class ImageEffectBase : MonoBehaviour
	{
		public Shader shader;
		private Material m_Material;

		protected Material material
		{
			get
			{
				if (m_Material == null)
				{
					m_Material = new Material (shader);
					m_Material.hideFlags = HideFlags.HideAndDontSave;
				}
				return m_Material;
			}
		}
	}
}

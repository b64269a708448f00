/*
 * Image effect that passes the camera image, its material, angle, center and radius to
 * ImageEffects.RenderDistortion; defaults are angle 50, center 0.5,0.5 and radius 0.3.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace UnityStandardAssets.ImageEffects
{
	[ExecuteInEditMode]
	[AddComponentMenu ("Image Effects/Displacement/Twirl")]
	public class Twirl : ImageEffectBase
	{
		public Vector2 radius = new Vector2 (0.3f, 0.3f);
		public float angle = 50;
		public Vector2 center = new Vector2 (0.5f, 0.5f);

		// Called by camera to apply image effect
		void OnRenderImage (RenderTexture source, RenderTexture destination)
		{
			ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
		}
	}
}

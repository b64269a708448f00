/*
 * Renders a camera once with a Twirl and once with a Vortex. For each, it checks the material
 * parameters, the source and the destination handed to the blit.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class ImageEffectsTest : Scene
{
	[Fact]
	public void TwirlAndVortexDistortTheCameraImageIntoItsTarget()
	{
		foreach (bool twirl in new[] { true, false })
		{
			Camera cam = Add<Camera>("Camara");
			cam.targetTexture = new RenderTexture();
			if (twirl) { Twirl t = cam.gameObject.AddComponent<Twirl>(); t.angle = 90; t.center = new Vector2(0.2f, 0.7f); }
			else cam.gameObject.AddComponent<Vortex>().angle = 180;
			cam.Render();
			Material m = Graphics.lastMaterial;
			Vector4 cr = m.GetVector("_CenterRadius");
			// Angles reach the shader in radians, so 90° gives 1.5708 and 180° gives 3.1416.
			Assert.Equal(twirl ? 1.5708f : 3.1416f, m.GetFloat("_Angle"), 4);
			Assert.Equal(twirl ? new[] { 0.2f, 0.7f, 0.3f, 0.3f } : new[] { 0.5f, 0.5f, 0.4f, 0.4f }, new[] { cr.x, cr.y, cr.z, cr.w });
			Assert.Equal("Camara", Graphics.lastSource.name);
			Assert.Same(cam.targetTexture, Graphics.lastDestination);
			cam.Render();
			// A second render must reuse the same material.
			Assert.Same(m, Graphics.lastMaterial);
		}
	}
}

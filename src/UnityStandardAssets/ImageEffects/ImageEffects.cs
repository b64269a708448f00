using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
 /// <summary>
 /// Option lists used by the image effect scripts. The numeric values start at 0 in the order
 /// listed.
 /// </summary>
 public class ImageEffects
 {
	/// <summary>
	/// Hands the angle (degrees, passed on in radians), the centre and the radius to the material
	/// and draws source into destination through it.
	/// </summary>
	public static void RenderDistortion (Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat ("_Angle", angle * Mathf.Deg2Rad);
		material.SetVector ("_CenterRadius", new Vector4 (center.x, center.y, radius.x, radius.y));
		Graphics.Blit (source, destination, material);
	}
 }

 public enum TweakMode34
 {
	Basic = 0,
	Complex
 }

 public enum HDRBloomMode
 {
	Auto = 0,
	On,
	Off
 }

 public enum BloomScreenBlendMode
 {
	Screen = 0,
	Add,
 }

 public enum LensflareStyle34
 {
	Ghosting = 0,
	Anamorphic,
	Combined,
 }

 public enum AAMode
 {
	FXAA2 = 0,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA,
 }
}

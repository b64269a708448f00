using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
 /// <summary>
 /// Option lists used by the image effect scripts. The numeric values start at 0 in the order
 /// listed.
 /// </summary>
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

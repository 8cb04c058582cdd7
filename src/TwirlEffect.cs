/*
 * Passes each rendered frame, in edit mode too, through ImageEffects.RenderDistortion, using the
 * inherited material and the angle, center and radius fields as its parameters.
 */
using UnityEngine;
[UnityEngine.AddComponentMenu("Image Effects/Displacement/Twirl")]
[UnityEngine.ExecuteInEditMode]
public class TwirlEffect : ImageEffectBase
{
	public UnityEngine.Vector2 radius = new UnityEngine.Vector2(0.3f, 0.3f);

	public float angle = 50f;

	public UnityEngine.Vector2 center = new UnityEngine.Vector2(0.5f, 0.5f);

	private void OnRenderImage(UnityEngine.RenderTexture source, UnityEngine.RenderTexture destination)
	{
		ImageEffects.RenderDistortion(material, source, destination, angle, center, radius);
	}
}

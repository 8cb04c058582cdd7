/// <summary>
/// Copies each rendered camera frame to the output through the inherited material, in edit mode
/// too.
/// </summary>
[UnityEngine.AddComponentMenu("Image Effects/Color Adjustments/Sepia Tone")]
[UnityEngine.ExecuteInEditMode]
public class SepiaToneEffect : ImageEffectBase
{
	private void OnRenderImage(UnityEngine.RenderTexture source, UnityEngine.RenderTexture destination)
	{
		UnityEngine.Graphics.Blit(source, destination, material);
	}
}

/*
 * On start, sets render queue values on this renderer's shared materials: the first material gets
 * queue, then queues entries replace them index by index.
 */
using UnityEngine;
[UnityEngine.AddComponentMenu("Effects/SetRenderQueue")]
[UnityEngine.RequireComponent(typeof(UnityEngine.Renderer))]
public class SetRenderQueue : MonoBehaviour
{
	public int[] queues;

	public int queue = 1;

	protected void Start()
	{
		// Does nothing when there is no renderer, no shared material, or queues is unset.
		if (!GetComponent<UnityEngine.Renderer>() || !GetComponent<UnityEngine.Renderer>().sharedMaterial || queues == null)
		{
			return;
		}
		GetComponent<UnityEngine.Renderer>().sharedMaterial.renderQueue = queue;
		// Stops at the shorter of queues and the material list, so extra entries on either side
		// are ignored.
		for (int i = 0; i < queues.Length && i < GetComponent<UnityEngine.Renderer>().sharedMaterials.Length; i++)
		{
			GetComponent<UnityEngine.Renderer>().sharedMaterials[i].renderQueue = queues[i];
		}
	}
}

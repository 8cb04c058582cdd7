/*
 * Keeps its own game object across scene loads and, on wake, places it at the position and
 * rotation of the object tagged PosRot.
 */
using System;
using UnityEngine;
public class DNDOL : MonoBehaviour
{
	public UnityEngine.Transform point;

	private void Awake()
	{
		point = GameObject.FindGameObjectWithTag("PosRot").transform;
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
		this.gameObject.transform.position = this.point.transform.position;
		this.gameObject.transform.rotation = this.point.transform.rotation;
	}
}

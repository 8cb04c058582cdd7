using System;
using UnityEngine;
public class CarFinder : MonoBehaviour
{
	private UnityEngine.Transform car;

	private UnityEngine.Transform point;

	private void Awake()
	{
		// Both tagged objects must exist when this wakes. Otherwise transform access throws.
		car = GameObject.FindGameObjectWithTag("PlayerCar").transform;
		point = GameObject.FindGameObjectWithTag("PosRot").transform;
		// This object persists across scene loads. The car itself is moved once here and is not
		// kept.
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
		UnityEngine.Transform obj = this.car;
		// Copying component by component gives the same pose as assigning position and rotation
		// directly.
		UnityEngine.Vector3 position = this.point.transform.position;
		float x = position.x;
		float y = position.y;
		float z = position.z;
		UnityEngine.Vector3 vector3 = obj.position = new UnityEngine.Vector3(x, y, z);
		UnityEngine.Transform obj2 = this.car;
		UnityEngine.Quaternion rotation = this.point.transform.rotation;
		float x2 = rotation.x;
		float y2 = rotation.y;
		float z2 = rotation.z;
		float w = rotation.w;
		UnityEngine.Quaternion quaternion = obj2.rotation = new UnityEngine.Quaternion(x2, y2, z2, w);
	}
}

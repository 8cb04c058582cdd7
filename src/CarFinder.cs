/*
 * On wake, finds the object tagged PlayerCar and moves it to the position and rotation of the
 * object tagged PosRot. It also keeps its own game object across scene loads.
 */
using System;
using UnityEngine;
public class CarFinder : MonoBehaviour
{
	private UnityEngine.Transform car;

	private UnityEngine.Transform point;

	private void Awake()
	{
		car = GameObject.FindGameObjectWithTag("PlayerCar").transform;
		point = GameObject.FindGameObjectWithTag("PosRot").transform;
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
		this.car.position = this.point.transform.position;
		this.car.rotation = this.point.transform.rotation;
	}
}

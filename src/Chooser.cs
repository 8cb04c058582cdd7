/*
 * Lets a menu step through car prefabs one at a time, then show the track-selection objects and
 * load a level by build index. NextCar and PreviousCar wrap the index around and call
 * InstantiateCar, which destroys the previous copy before spawning the new one.
 */
using System;
using UnityEngine;
public class Chooser : MonoBehaviour
{
	public GameObject[] cars;

	private GameObject curCar;

	private int carID;

	public GameObject[] objectsToHide;

	public GameObject[] objectsToShow;

	public int[] levelsID;

	public bool deactivateCar;

	private void Awake()
	{
		InstantiateCar();
	}

	public void NextCar()
	{
		// Wraps forward, so with 3 cars index 2 goes back to 0.
		if (carID != cars.Length - 1)
		{
			carID++;
		}
		else if (carID == cars.Length - 1)
		{
			carID = 0;
		}
		InstantiateCar();
	}

	public void PreviousCar()
	{
		if (carID != 0)
		{
			carID--;
		}
		else if (carID == 0)
		{
			// Wraps backward, so with 3 cars index 0 goes to 2.
			carID = cars.Length - 1;
		}
		InstantiateCar();
	}

	public void ChooseTheTrace()
	{
		if (deactivateCar)
		{
			// Hidden while tracks are shown; each ChooseLevel method re-enables it before loading.
			curCar.SetActive(false);
		}
		for (int i = 0; i < objectsToHide.Length; i++)
		{
			objectsToHide[i].SetActive(false);
		}
		for (int j = 0; j < objectsToShow.Length; j++)
		{
			objectsToShow[j].SetActive(true);
		}
	}

	public void ChooseLevel1()
	{
		if (deactivateCar)
		{
			curCar.SetActive(true);
		}
		// levelsID holds scene build indices and needs at least three entries for all three level
		// buttons.
		Application.LoadLevel(levelsID[0]);
	}

	public void ChooseLevel2()
	{
		if (deactivateCar)
		{
			curCar.SetActive(true);
		}
		Application.LoadLevel(levelsID[1]);
	}

	public void ChooseLevel3()
	{
		if (deactivateCar)
		{
			curCar.SetActive(true);
		}
		Application.LoadLevel(levelsID[2]);
	}

	private void InstantiateCar()
	{
		if (curCar != null)
		{
			UnityEngine.Object.Destroy(curCar);
		}
		curCar = UnityEngine.Object.Instantiate(cars[carID]);
	}
}

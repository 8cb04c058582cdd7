// Does the engine's part: lays out each scene, lets the stand-in call the scripts, clicks what the buttons would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Chooser chooser = Scenes.Menu(true);
// Car() takes the first active object tagged PlayerCar, so the inactive prefabs never match and
// only a car that is shown gets printed.
Console.WriteLine($"Menu shows {Scenes.Car().name}");
foreach (Action click in new Action[] { chooser.NextCar, chooser.NextCar, chooser.NextCar, chooser.PreviousCar })
{
	click();
	Console.WriteLine($"{click.Method.Name}: {Scenes.Car().name}");
}
// Held in a variable because Car() skips inactive objects and would give null once the car is
// hidden.
GameObject car = Scenes.Car();
chooser.ChooseTheTrace();
Console.WriteLine($"ChooseTheTrace: car {car.activeSelf}, CarButtons {chooser.objectsToHide[0].activeSelf}, TrackList {chooser.objectsToShow[0].activeSelf}");
foreach (Action click in new Action[] { chooser.ChooseLevel1, chooser.ChooseLevel2, chooser.ChooseLevel3 })
{
	click();
	// Application.LoadLevel drops every object not marked kept from the scene list, yet this
	// variable still reads the car; Menu set levelsID to {2, 3, 4}.
	Console.WriteLine($"{click.Method.Name}: car {car.activeSelf}, level {Application.loadedLevel}");
}
Scenes.Level();
Console.WriteLine($"CarFinder: {Scenes.Car().name} at {car.transform.position}, {car.transform.rotation}");

TimeScaler scaler = Scenes.Hud();
for (int click = 1; click <= 3; click++)
{
	Scenes.Click(scaler);
	Console.WriteLine($"Click {click}: slider {scaler.slider.gameObject.activeSelf}, button {scaler.setButton.gameObject.activeSelf}");
}
// The Slider clamps its value to 0 to 1 when read, so 0.25 reaches SetTimeScale unchanged.
scaler.slider.value = 0.25f;
scaler.SetTimeScale();
Console.WriteLine($"SetTimeScale at 0.25: Time.timeScale {Time.timeScale}");

Console.WriteLine($"SetRenderQueue: {string.Join(", ", Scenes.Glass(new[] { 3000, 3100 }, 2).Select(m => m.renderQueue))}");

Camera camera = Scenes.Effects();
// Render calls OnRenderImage on each component with a fresh frame and the target texture, and
// Graphics.Blit records both, which the next line reads.
camera.Render();
Console.WriteLine($"SepiaToneEffect: got the frame {camera.GetComponent<SepiaToneEffect>().material.mainTexture != null}, drew to the target {RenderTexture.active == camera.targetTexture}");
foreach (ImageEffectBase effect in new ImageEffectBase[] { camera.GetComponent<TwirlEffect>(), camera.GetComponent<VortexEffect>() })
{
	// GetFloat and GetVector read a dictionary, so a name the effect never set throws
	// KeyNotFoundException.
	Console.WriteLine($"{effect.GetType().Name}: _Angle {effect.material.GetFloat("_Angle")}, _CenterRadius {effect.material.GetVector("_CenterRadius")}");
}

// The scenes as the game's editor would lay them out; the tests load the same.
public static class Scenes
{
	/// <summary>
	/// Objects begin active with no components, so SetActive only records the flag here; components
	/// added to an inactive object wake when it is activated.
	/// </summary>
	public static GameObject Make(string name, string tag = null, bool active = true)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.SetActive(active);
		return made;
	}

	public static GameObject Car() => GameObject.FindGameObjectWithTag("PlayerCar");

	public static Transform Spot(string name, Vector3 position, Quaternion rotation)
	{
		Transform spot = Make(name, "PosRot").transform;
		spot.position = position;
		spot.rotation = rotation;
		return spot;
	}

	// Car prefabs are inactive, so that their DNDOL wakes only on the copy the Chooser shows.
	public static Chooser Menu(bool deactivateCar)
	{
		Spot("Showroom", new Vector3(1f, 0f, 2f), new Quaternion(0f, 0f, 0f, 1f));
		// Inactive while the Chooser is filled in, so its Awake runs at SetActive(true) below,
		// with cars, panels and levelsID already in place.
		GameObject menu = Make("Menu", null, false);
		Chooser chooser = menu.AddComponent<Chooser>();
		chooser.cars = new[] { Make("Red", "PlayerCar", false), Make("Blue", "PlayerCar", false), Make("Green", "PlayerCar", false) };
		Array.ForEach(chooser.cars, prefab => prefab.AddComponent<DNDOL>());
		chooser.objectsToHide = new[] { Make("CarButtons") };
		chooser.objectsToShow = new[] { Make("TrackList", null, false) };
		chooser.levelsID = new[] { 2, 3, 4 };
		chooser.deactivateCar = deactivateCar;
		menu.SetActive(true);
		return chooser;
	}

	public static Transform Level()
	{
		// CarFinder gets no Start message here, only what AddComponent wakes, so the spot is made
		// first.
		Transform start = Spot("Start", new Vector3(10f, 0f, -5f), new Quaternion(0f, 0.7071f, 0f, 0.7071f));
		Make("Level").AddComponent<CarFinder>();
		return start;
	}

	public static TimeScaler Hud()
	{
		TimeScaler scaler = Make("Hud").AddComponent<TimeScaler>();
		scaler.slider = Make("Slider", null, false).AddComponent<Slider>();
		scaler.setButton = Make("SetButton", null, false).AddComponent<Button>();
		// Only Awake is called by itself, so Start is sent by hand once both fields are set.
		scaler.gameObject.SendMessage("Start");
		return scaler;
	}

	public static void Click(TimeScaler scaler)
	{
		// One button press is IncrementI followed by two FixedUpdate messages.
		scaler.IncrementI();
		scaler.gameObject.SendMessage("FixedUpdate");
		scaler.gameObject.SendMessage("FixedUpdate");
	}

	public static Material[] Glass(int[] queues, int materials)
	{
		GameObject glass = Make("Glass");
		// Materials are set before SetRenderQueue is added and started, and the same array is
		// returned so callers can read each renderQueue.
		Material[] shared = glass.AddComponent<Renderer>().sharedMaterials = Enumerable.Range(0, materials).Select(m => new Material()).ToArray();
		glass.AddComponent<SetRenderQueue>().queues = queues;
		glass.SendMessage("Start");
		return shared;
	}

	public static Camera Effects()
	{
		Camera camera = Make("Camera").AddComponent<Camera>();
		camera.targetTexture = new RenderTexture();
		camera.gameObject.AddComponent<SepiaToneEffect>();
		camera.gameObject.AddComponent<TwirlEffect>();
		camera.gameObject.AddComponent<VortexEffect>();
		return camera;
	}
}

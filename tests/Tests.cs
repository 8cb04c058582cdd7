/*
 * Checks the game's scripts with xUnit facts. Each test builds its scene with the Scenes helpers
 * and calls the methods a button or the engine would. It then asserts on object state,
 * Application.loadedLevel, Time.timeScale, material values or RenderTexture.active. The object
 * list is static, and Dispose empties it after every test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the stand-in's scene is static, and each test clears it.
public class Tests : IDisposable
{
	/// <summary>
	/// xUnit disposes each test's instance when the test ends, so a later test's Car() cannot find
	/// an earlier test's car.
	/// </summary>
	public void Dispose() => GameObject.scene.Clear();

	[Fact]
	public void ChooserCyclesCarsWrappingBothWays()
	{
		Chooser chooser = Scenes.Menu(true);
		// From the first of three cars, PreviousCar wraps to the last: Red goes to Green, then
		// NextCar wraps Green back to Red.
		chooser.PreviousCar();
		Assert.Equal("Green(Clone)", Scenes.Car().name);
		chooser.NextCar();
		Assert.Equal("Red(Clone)", Scenes.Car().name);
		chooser.NextCar();
		Assert.Equal("Blue(Clone)", Scenes.Car().name);
	}

	[Fact]
	public void ChooseTheTraceHidesCarAndSwapsPanels()
	{
		Chooser chooser = Scenes.Menu(true);
		GameObject car = Scenes.Car();
		chooser.ChooseTheTrace();
		Assert.False(car.activeSelf);
		Assert.False(chooser.objectsToHide[0].activeSelf);
		Assert.True(chooser.objectsToShow[0].activeSelf);
	}

	[Fact]
	public void CarStaysShownWithoutDeactivateCar()
	{
		Scenes.Menu(false).ChooseTheTrace();
		Assert.NotNull(Scenes.Car());
	}

	[Fact]
	public void ChooseLevelShowsCarAndLoadsLevelsID()
	{
		Chooser chooser = Scenes.Menu(true);
		chooser.ChooseTheTrace();
		// levelsID is {2, 3, 4}, so ChooseLevel3 loads 4, ChooseLevel2 loads 3 and ChooseLevel1
		// loads 2.
		chooser.ChooseLevel3();
		Assert.Equal(4, Application.loadedLevel);
		Assert.NotNull(Scenes.Car());
		chooser.ChooseLevel2();
		Assert.Equal(3, Application.loadedLevel);
		chooser.ChooseLevel1();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void DNDOLKeepsChosenCarThroughLoadAtPosRotPose()
	{
		// There is no ChooseTheTrace first. After the load, the kept car must sit at the Showroom
		// spot's pose (1, 0, 2).
		Scenes.Menu(true).ChooseLevel1();
		Assert.Equal(new Vector3(1f, 0f, 2f), Scenes.Car().transform.position);
		Assert.Equal(new Quaternion(0f, 0f, 0f, 1f), Scenes.Car().transform.rotation);
	}

	[Fact]
	public void CarFinderPutsPlayerCarOnPosRotPose()
	{
		GameObject car = Scenes.Make("Car", "PlayerCar");
		Transform start = Scenes.Level();
		Assert.Equal(start.position, car.transform.position);
		Assert.Equal(start.rotation, car.transform.rotation);
	}

	[Fact]
	public void TimeScalerTogglesOnClicksAndSetsTimeScaleNeverAboveOne()
	{
		TimeScaler scaler = Scenes.Hud();
		foreach (bool shown in new[] { true, false, true })
		{
			Scenes.Click(scaler);
			Assert.Equal(shown, scaler.slider.gameObject.activeSelf);
			Assert.Equal(shown, scaler.setButton.gameObject.activeSelf);
		}
		scaler.slider.value = 0.5f;
		scaler.SetTimeScale();
		Assert.Equal(0.5f, Time.timeScale);
		// The Slider clamps 2 to its maxValue of 1 when read, so the slider can give SetTimeScale
		// at most 1.
		scaler.slider.value = 2f;
		scaler.SetTimeScale();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SetRenderQueueStopsAtFewerQueuesAndDoesNothingWithoutQueues()
	{
		// With three materials and two queues, the third material keeps its default of 0. With
		// null queues, the only material stays at 0.
		Assert.Equal(new[] { 3000, 3100, 0 }, Scenes.Glass(new[] { 3000, 3100 }, 3).Select(m => m.renderQueue));
		Assert.Equal(0, Scenes.Glass(null, 1)[0].renderQueue);
	}

	[Fact]
	public void SepiaToneEffectBlitsFrameThroughItsMaterial()
	{
		Camera camera = Scenes.Effects();
		camera.Render();
		Assert.NotNull(camera.GetComponent<SepiaToneEffect>().material.mainTexture);
		Assert.Same(camera.targetTexture, RenderTexture.active);
	}

	[Fact]
	public void TwirlAndVortexSetAngleCenterAndRadius()
	{
		Camera camera = Scenes.Effects();
		camera.Render();
		Material twirl = camera.GetComponent<TwirlEffect>().material;
		Material vortex = camera.GetComponent<VortexEffect>().material;
		Assert.Equal(50f, twirl.GetFloat("_Angle"));
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.3f, 0.3f), twirl.GetVector("_CenterRadius"));
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.4f, 0.4f), vortex.GetVector("_CenterRadius"));
		Assert.NotNull(vortex.mainTexture);
	}
}

/*
 * Counts presses in i and, each physics step, shows the slider and set button on odd counts and
 * hides them on even ones.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeScaler : MonoBehaviour
{
	public UnityEngine.UI.Slider slider;

	public UnityEngine.UI.Button setButton;

	private int i;

	private void Start()
	{
		i = 0;
		slider.minValue = 0f;
		slider.maxValue = 1f;
	}

	public void IncrementI()
	{
		i++;
	}

	public void SetTimeScale()
	{
		// The slider range is 0 to 1, so time can only slow down or stop.
		Time.timeScale = slider.value;
	}

	private void FixedUpdate()
	{
		if (i == 1)
		{
			slider.gameObject.SetActive(true);
			setButton.gameObject.SetActive(true);
		}
		if (i == 2)
		{
			slider.gameObject.SetActive(false);
			setButton.gameObject.SetActive(false);
		}
		// A third press resets i to 1, so the controls reappear on the next step.
		if (i >= 3)
		{
			i = 1;
		}
	}
}

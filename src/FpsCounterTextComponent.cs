/*
 * Shows a smoothed frame rate and frame time in the attached Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class FpsCounterTextComponent : MonoBehaviour 
{
	private float deltaTime = 0.0f;
	private Text label;

	private void Awake()
	{
		label = GetComponent<Text>();
	}

	// Update is called once per frame
	void Update () 
	{ 
		// An exponential moving average that moves the estimate 10% toward the latest frame time
		// each frame.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		var msec = deltaTime * 1000.0f;
		var fps = 1.0f / deltaTime;

		var text = string.Format("{1:0.} fps ({0:0.0} ms)", msec, fps);
		label.text = text;
	}
}

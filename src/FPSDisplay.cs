/*
 * Shows a smoothed frame rate and frame time in the top-left corner, and colours the text by
 * speed.
 */
using System;
using UnityEngine;

[Serializable]
public class FPSDisplay : MonoBehaviour
{
	public float deltaTime;

	public override void Update()
	{
		// Moves the average 10% of the way toward the latest frame time; a 0.02 average and a 0.03
		// frame give 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	public override void OnGUI()
	{
		int w = Screen.width;
		int h = Screen.height;
		GUIStyle style = new GUIStyle();
		Rect rect = new Rect(20f, 20f, w, h * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		// Text height is 2% of the screen height, using integer division: a height of 1080 gives
		// 21.
		style.fontSize = h * 2 / 100;
		float msec = deltaTime * 1000f;
		float fps = 1f / deltaTime;
		if (fps < 10f)
		{
			style.normal.textColor = new Color(1f, 0f, 0f, 1f);
		}
		else if (fps < 30f)
		{
			style.normal.textColor = new Color(1f, 0.92f, 0.016f, 1f);
		}
		else
		{
			style.normal.textColor = new Color(0f, 1f, 0f, 1f);
		}
		// While game time is stopped, the label is drawn fully transparent.
		if (Time.deltaTime == 0)
		{
			style.normal.textColor = new Color(0f, 0f, 0f, 0f);
		}
		string text = string.Format("{0:0.0} fps ({1:0.0} ms)", fps, msec);
		GUI.Label(rect, text, style);
	}
}

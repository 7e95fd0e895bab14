/*
 * Once per real-time second, reports the average frame rate and frame time in a hidden GUIText,
 * which is created on first use.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class ShowFps : MonoBehaviour
{
	private GUIText gui;
	private float updateInterval = 1f;
	private double lastInterval;
	private int frames;

	public override void Start()
	{
		// Real time is used, so the time scale does not affect the reading.
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}

	public override void OnDisable()
	{
		// Destroys the generated display object, so that none is left behind in the editor.
		if (gui)
		{
			UnityEngine.Object.DestroyImmediate(gui.gameObject);
		}
	}

	public override void Update()
	{
		frames++;
		float now = Time.realtimeSinceStartup;
		// Counts frames over the interval. For example, 58 frames in 1.02 s give 56.86 FPS and
		// 17.6 ms.
		if (now > lastInterval + updateInterval)
		{
			if (!gui)
			{
				GameObject go = new GameObject("FPS Display", typeof(GUIText));
				go.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSave | HideFlags.NotEditable;
				go.transform.position = new Vector3(0f, 0f, 0f);
				gui = go.guiText;
				gui.pixelOffset = new Vector2(5f, 55f);
			}
			float fps = (float)(frames / (now - lastInterval));
			// The lower bound stops a division by zero when the rate is zero.
			float ms = 1000f / Mathf.Max(fps, 0.00001f);
			gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";
			frames = 0;
			lastInterval = now;
		}
	}
}

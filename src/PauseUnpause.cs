/*
 * Uses the texture on the GUI element as the pause state: a click swaps the two textures, and each
 * frame sets the time scale to match.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseUnpause : MonoBehaviour
{
	public GUITexture targetGui;
	public Texture2D pauseTex;
	public Texture2D unpauseTex;

	/// <summary>
	/// Starts in the running state.
	/// </summary>
	public override void Awake()
	{
		targetGui.texture = pauseTex;
	}

	public override void Update()
	{
		if (targetGui.texture == unpauseTex)
		{
			Time.timeScale = 0f;
		}
		else if (targetGui.texture == pauseTex)
		{
			Time.timeScale = 1f;
		}
	}

	public override void OnMouseDown()
	{
		if (targetGui.texture == pauseTex)
		{
			targetGui.texture = unpauseTex;
		}
		else if (targetGui.texture == unpauseTex)
		{
			targetGui.texture = pauseTex;
		}
	}
}

/*
 * Starts a scene fade by creating a GameObject named Fader and adding a Fader component to it. It
 * then passes the scene, colour and damp to that component and sets its start flag last.
 */
using UnityEngine;

public static class Initiate
{
	public static void Fade(string scene, Color col, float damp)
	{
		GameObject gameObject = new GameObject();
		gameObject.name = "Fader";
		gameObject.AddComponent<Fader>();
		Fader fader = gameObject.GetComponent<Fader>();
		fader.fadeDamp = damp;
		fader.fadeScene = scene;
		fader.fadeColor = col;
		// The start flag is set only after every other field is filled.
		fader.start = true;
	}
}

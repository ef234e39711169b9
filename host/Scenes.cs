using System;
using UnityEngine;

/// <summary>
/// The engine's part that no script holds: each scene is its root component, added to a new
/// GameObject by name as the engine would when it loads the scene.
/// </summary>
public static class Scenes
{
	public const string Kingdom = "KingdomScene";
	public const string Gameplay = "GameplayScene";
	public const string Scoring = "ScoringScene";

	/// <summary>
	/// The demo build's hub stands in KingdomScene for the whole run.
	/// </summary>
	public static bool demo;

	public static string RootComponent(string _sceneName)
	{
		switch (_sceneName)
		{
		case Kingdom: return demo ? "KingdomManager_demo" : "KingdomManager";
		case Gameplay: return "GameManager";
		case Scoring: return "ScoreScreenManager";
		default: return null;
		}
	}

	public static void Setup(string _sceneName)
	{
		string component = RootComponent(_sceneName);
		if (component == null)
		{
			Debug.Log("Scene " + _sceneName + " is not known to the host");
			return;
		}
		if (Type.GetType(component + ", Game") == null)
		{
			Debug.Log("Scene " + _sceneName + ": its component " + component + " is not in the build yet");
			return;
		}
		// Every scene holds the engine's main camera, orthographic as the game's own cameras.
		Camera camera = (Camera)new GameObject("Main Camera").AddComponent(typeof(Camera));
		camera.orthographic = true;
		camera.orthographicSize = 10f;
		new GameObject(_sceneName).AddComponent(component);
	}

	/// <summary>
	/// Hooks the scenes to the frame loop and asks for the first one; frames then load it.
	/// </summary>
	public static void Start(bool _demo)
	{
		demo = _demo;
		PlayerLoop.SceneSetup = Setup;
		Application.LoadLevel(Kingdom);
	}
}

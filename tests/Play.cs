using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state (PlayerPrefs, Constant, the singletons), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh install of the game on the stand-in engine, with the example's two scenes in
/// the build and its commands to drive them; what the game prints is kept, and no script may throw.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter ();

	protected Play ()
	{
		Host.Reset ();
		Host.Output = output;
		Scenes.Register ();
	}

	public void Dispose ()
	{
		Host.Output = Console.Out;
		Assert.Empty (Host.Errors);
	}

	/// <summary>What was printed since the last call.</summary>
	protected string Printed ()
	{
		var text = output.ToString ().Replace ("\r", "");
		output.GetStringBuilder ().Clear ();
		return text;
	}

	protected static void Run (params string[] commands)
	{
		foreach (var command in commands)
			Commands.Run (command);
	}

	protected static void Load (int scene)
	{
		SceneManager.LoadScene (scene);
		Host.Step (Host.FrameLength);
	}

	/// <summary>The menu started, then the gameplay scene on a level with the prefs that the menu leaves behind.</summary>
	protected static void StartLevel (int level, int helicopter = 1)
	{
		Load (0);
		PlayerPrefs.SetInt (Constant._CurrentLevel, level);
		PlayerPrefs.SetInt (Constant._LevelCompleted, level);
		PlayerPrefs.SetInt (Constant._Helliopter, helicopter);
		Load (1);
	}

	protected static int Scene { get { return SceneManager.GetActiveScene ().buildIndex; } }
	protected static bool Shown (string name) { return GameObject.Find (name) != null; }
	protected static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
}

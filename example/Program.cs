// Starts the game as the engine would: registers the two scenes, loads scene 0 and plays it from
// commands read on standard input, typed or piped in, until the input ends or the game quits.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Scenes.Register ();
Host.Print (Commands.Usage);
SceneManager.LoadScene (0);
Host.Step (Host.FrameLength);
string line;
while (!Host.HasQuit && (line = Console.ReadLine ()) != null)
	Commands.Run (line);

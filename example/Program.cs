// The start, doing the engine's part: it loads the scene, runs frames and hands typed lines to the
// buttons or to Main.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Program {
	// Builds the scene as the engine would load it, and runs its first frame.
	public static void Load () {
		// Each Load (every test calls it) starts from an empty list; GameObject.Find returns the
		// first name match, so objects from an earlier Load would otherwise shadow the new ones.
		GameObject.all.Clear ();
		// With orthographicSize 5 on a 480 by 800 screen, halfWidth is 5 * 480 / 800 = 3, so the
		// camera sees x from -3 to 3 and y from -5 to 5 around its position.
		Screen.width = 480;
		Screen.height = 800;
		GameObject camera = new GameObject { name = "Main Camera" };
		camera.transform.position = Vector3.back * 10;
		camera.AddComponent<Camera> ().orthographicSize = 5;
		camera.AddComponent<global::Main> ();
		ControlBg background = new GameObject { name = "Background" }.AddComponent<ControlBg> ();
		background.listBg = new List<GameObject> ();
		for (int i = 0; i < 3; i++) {
			GameObject tile = new GameObject { name = "Tile " + i };
			// Two tile heights above the view: ControlBg stacks tiles 1 and 2 under it.
			tile.transform.position = Vector3.up * 20;
			// 6 by 10 matches that view, so one tile covers it exactly.
			tile.AddComponent<SpriteRenderer> ().size = new Vector3 (6, 10, 0);
			background.listBg.Add (tile);
		}
		background.potem = new GameObject { name = "Potem" };
		new GameObject { name = "Player" }.AddComponent<GameController> ();
		GameObject canvas = new GameObject { name = "Canvas Game" };
		canvas.AddComponent<ManagerCanvasGame> ().score = canvas.AddComponent<Text> ();
		canvas = new GameObject { name = "Canvas Start" };
		canvas.AddComponent<ManagerCanvasStart> ().text = canvas.AddComponent<Text> ();
		new GameObject { name = "Left" }.AddComponent<CustomButton> ().isLeft = true;
		new GameObject { name = "Right" }.AddComponent<CustomButton> ();
		// The first frame runs every script's Start before any Update, so statics set there, such
		// as GameController.me, exist before input is read.
		Frames (1);
	}

	public static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			MonoBehaviour.RunFrame (1f / 60);
		}
	}

	public static void Main () {
		Load ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (line == "left" || line == "right") {
				GameObject.Find (line == "left" ? "Left" : "Right").GetComponent<CustomButton> ().OnPointerDown (new PointerEventData ());
			} else {
				// Any other line names a public parameterless method of Main, called on Main.main;
				// an unknown name makes GetMethod return null, so the line only runs the frames
				// below.
				typeof (global::Main).GetMethod (line, Type.EmptyTypes)?.Invoke (global::Main.main, null);
			}
			// 30 frames of 1/60 s make half a second before Time.timeScale scales it.
			Frames (30);
			Console.WriteLine ("player x {0}  tiles y {1:F2} {2:F2} {3:F2}  camera {4}  time scale {5}  score {6}  start {7}",
				Position ("Player").x, Position ("Tile 0").y, Position ("Tile 1").y, Position ("Tile 2").y, Position ("Main Camera"),
				Time.timeScale, ManagerCanvasGame.me.score.color, GameObject.Find ("Canvas Start").GetComponent<Text> ().color);
		}
	}

	public static Vector3 Position (string name) {
		return GameObject.Find (name).transform.position;
	}
}

/*
 * xUnit tests that rebuild the scene with Program.Load, then drive it through the buttons,
 * Program.Frames and calls on Main, and check the player's moves, the background's stacking and
 * wrapping, the visibility test, the text colours, slow motion, camera shake and music.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the static scene, so they run one after another.
public class GameTests {
	static float TileY (int i) {
		return Program.Position ("Tile " + i).y;
	}

	[Fact]
	public void ButtonsMoveThePlayer () {
		Program.Load ();
		Transform player = GameObject.Find ("Player").transform;
		GameObject.Find ("Left").GetComponent<CustomButton> ().OnPointerDown (null);
		Assert.Equal (-1, player.position.x);
		GameObject.Find ("Right").GetComponent<CustomButton> ().OnPointerDown (null);
		Assert.Equal (0, player.position.x);
	}

	[Fact]
	public void BackgroundStacksScrollsAndWraps () {
		Program.Load ();
		Assert.Equal (10, TileY (0) - TileY (1), 3);
		Assert.Equal (10, TileY (1) - TileY (2), 3);
		// Each tile in turn is the lowest; once wholly below the view, it goes above the next one.
		foreach (int i in new int[] { 2, 1, 0 }) {
			float last;
			int frames = 0;
			do {
				last = TileY (i);
				Program.Frames (1);
			} while (TileY (i) < last && ++frames < 1000);
			// last is the tile's centre one frame before it jumped, so its top edge, centre plus
			// half the 10-unit height, must lie within 0.1 above the view's bottom at -5.
			Assert.InRange (last + 5, -5, -4.9f);
			Assert.Equal (10, TileY (i) - TileY ((i + 1) % 3), 3);
		}
	}

	[Fact]
	public void OnlyATileInViewIsSeen () {
		Program.Load ();
		Assert.True (ControlBg.I_Can_See (GameObject.Find ("Tile 2")));
		Assert.False (ControlBg.I_Can_See (GameObject.Find ("Tile 0")));
		Assert.False (ControlBg.I_Can_See (null));
	}

	[Fact]
	public void ScoreShowsItsTextAndCyclesColours () {
		Program.Load ();
		ManagerCanvasGame canvas = ManagerCanvasGame.me;
		canvas.setText ("12");
		Assert.Equal ("12", canvas.score.text);
		// Load ran one frame, so after 15 frames the colour is still default and the 16th sets
		// cl[1]; each further 16 frames moves one entry, reaching cl[8] after 7 steps and wrapping
		// to cl[0] one step later.
		Program.Frames (14);
		Assert.Equal (new Color (), canvas.score.color);
		Program.Frames (1);
		Assert.Equal (canvas.cl [1], canvas.score.color);
		Program.Frames (16 * 7);
		Assert.Equal (canvas.cl [8], canvas.score.color);
		Program.Frames (16);
		Assert.Equal (canvas.cl [0], canvas.score.color);
	}

	[Fact]
	public void StartTextChangesColourOnThe16thFrame () {
		Program.Load ();
		ManagerCanvasStart canvas = GameObject.Find ("Canvas Start").GetComponent<ManagerCanvasStart> ();
		Program.Frames (14);
		Assert.Equal (new Color (), canvas.text.color);
		Program.Frames (1);
		Assert.Equal (canvas.cl [1], canvas.text.color);
	}

	[Fact]
	public void SlowMotionAndResume () {
		Program.Load ();
		Main.main.slowMo ();
		Main.main.slowMo ();
		// Two calls still give 0.2, not 0.04, and fixedDeltaTime follows as 0.02 * 0.2 = 0.004.
		Assert.Equal (0.2f, Time.timeScale, 5);
		Assert.Equal (0.004f, Time.fixedDeltaTime, 5);
		Main.main.doResume ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0.02f, Time.fixedDeltaTime, 5);
	}

	[Fact]
	public void ShakeRunsOnceThenSettles () {
		Program.Load ();
		Transform camera = Main.main.transform;
		Main.main.Shake ();
		Program.Frames (1);
		// Adding (0, 0, 10) to the rest position (0, 0, -10) leaves only the shake offset, whose
		// length must be above 0 and at most 0.2.
		Vector3 p = camera.position + Vector3.back * -10;
		float off = (float) Math.Sqrt (p.x * p.x + p.y * p.y + p.z * p.z);
		Assert.True (off > 0 && off <= 0.2f);
		Program.Frames (2);
		Main.main.Shake ();
		Program.Frames (4);
		Assert.Equal (Vector3.back * 10, camera.position);
		Assert.Equal (new Quaternion (0, 0, 0, 1), camera.rotation);
	}

	[Fact]
	public void MusicLoadsAndPlaysOnTheCamera () {
		Program.Load ();
		Assert.NotNull (GameObject.Find ("Audio Player").GetComponent<AudioListener> ());
		Assert.Equal ("2", Main.music.name);
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Main.main.playSound ();
		// Console.Out is put back before the assert, so a failing assert leaves it as it was.
		Console.SetOut (console);
		Assert.StartsWith ("Main Camera plays 2", output.ToString ());
	}
}

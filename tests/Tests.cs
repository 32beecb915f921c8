/*
 * Each test checks the scene's behaviours by pressing buttons through Input.Press, running frames
 * and reading back both the captured console log and the charm objects in the scene. xUnit builds
 * a new instance for every test, so the constructor gives each one a fresh log and a rebuilt
 * scene.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests {
	StringWriter log = new StringWriter ();

	public Tests () {
		System.Console.SetOut (log);
		Program.Build ();
	}

	/// <summary>
	/// SingleOrDefault gives null when no charm is in the scene and throws if two are.
	/// </summary>
	static GameObject Run (int frames) {
		for (int i = 0; i < frames; i++)
			MonoBehaviour.Frame (1 / 60f);
		return GameObject.FindGameObjectsWithTag ("Amulet").SingleOrDefault ();
	}

	[Fact]
	public void XSummonsBlueAtPlayerButBOfPad2Nothing () {
		// Press(2, 1) sets key codes 331 and 371, and the test expects no charm from that.
		// Press(2, 2) below sets 332 and is expected to summon blue at the player.
		Input.Press (2, 1);
		Assert.Null (Run (1));
		Program.player.transform.position = new Vector3 (3, 0, 0);
		Input.Press (2, 2);
		var c = Run (1);
		Assert.Equal ("blue (3.00, 0.00, 0.00)", c.name + " " + c.transform.position);
	}

	[Fact]
	public void CharmChimesFadesAndGoesAndBlocksOthers () {
		Input.Press (0, 0);
		var s = Run (300).parts.OfType<AudioSource> ().Single ();
		// This overload passes only if exactly one log line equals the given text, so the chime
		// must have played once in 300 frames.
		Assert.Single (log.ToString ().Split ('\n'), "green plays Seamuret at 1.00");
		Input.Press (2, 2);
		Run (60);
		Assert.InRange (s.volume, 0.3f, 0.5f);
		Assert.Null (Run (50));
		Input.Press (0, 0);
		Assert.NotNull (Run (1));
	}

	[Fact]
	public void RedCharmSquashes () {
		// Press(1, 1) sets 331 and 351, and 351 is the Joystick1Button1 code.
		Input.Press (1, 1);
		Assert.Equal ("(0.95, -2.00, -2.00)", Run (2).transform.localScale.ToString ());
	}

	[Fact]
	public void YellowCharmFlaresToFive () {
		Input.Press (0, 3);
		var l = Run (2).parts.OfType<Light> ().Single ();
		Assert.Equal (1.2f, l.intensity, 3);
		Run (30);
		Assert.Equal (5f, l.intensity);
	}

	[Fact]
	public void EnemyMuttersEvery7To9Seconds () {
		Run (1);
		Assert.Contains ("enemy plays bbavoice", log.ToString ());
		var said = new System.Collections.Generic.HashSet<string> ();
		// Frames are counted at 60 per second, so 420 to 540 frames is 7 to 9 seconds and 7200
		// frames is two minutes. Starting last at -1 counts the first gap from the utterance in
		// the Run(1) above.
		for (int i = 1, last = -1; i < 7200; i++) {
			log.GetStringBuilder ().Clear ();
			Run (1);
			if (log.ToString ().Contains ("enemy plays")) {
				Assert.InRange (i - last, 420, 540);
				said.Add (log.ToString ());
				last = i;
			}
		}
		Assert.True (said.Count > 1);
	}

	[Fact]
	public void PlayerLightDimsWithin10Units () {
		var l = Program.player.parts.OfType<Light> ().Single ();
		Program.enemy.transform.position = new Vector3 (4, 0, 0);
		Run (1);
		Assert.Equal (0.4f, l.intensity, 3);
		Program.enemy.transform.position = new Vector3 (12, 0, 0);
		Run (1);
		Assert.Equal (1f, l.intensity);
	}
}

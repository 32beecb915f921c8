/*
 * Builds a small scene with a player and an enemy, then drives it from standard input at one frame
 * per line. Build wires up the components and their clips but adds only the player and the enemy
 * to the scene, so the four charm objects stay out of it until something copies them in. Main
 * reads each line's tokens and applies each one as either an enemy move or a button press. It then
 * runs one 1/60 s frame and prints every scene object's name, position, scale and light
 * intensities.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program {
	public static GameObject player, enemy;

	static AudioClip Clip (string name) => new AudioClip { name = name };

	static GameObject Charm (string name) {
		var g = new GameObject { name = name, tag = "Amulet" };
		g.AddComponent<AudioSource> ();
		g.AddComponent<AmuletObject> ().Seamuret = Clip ("Seamuret");
		return g;
	}

	public static void Build () {
		enemy = new GameObject { name = "enemy" };
		enemy.transform.position = new Vector3 (20, 0, 0);
		enemy.AddComponent<AudioSource> ();
		var v = enemy.AddComponent<Bbavoice> ();
		v.bbavoice = Clip ("bbavoice");
		v.BBA = Clip ("BBA");
		v.BBA2 = Clip ("BBA2");
		v.BBA3 = Clip ("BBA3");
		v.BBAG = Clip ("BBAG");

		player = new GameObject { name = "player" };
		var a = player.AddComponent<Amulet> ();
		a.red = Charm ("red");
		a.red.AddComponent<AmuletR> ();
		a.blue = Charm ("blue");
		a.green = Charm ("green");
		a.yellow = Charm ("yellow");
		a.yellow.AddComponent<Light> ();
		a.yellow.AddComponent<AmuletY> ();
		player.AddComponent<AudioSource> ();
		var d = player.AddComponent<EnemyDis> ();
		d.player = player;
		d.enemy = enemy;
		d.right = player.AddComponent<Light> ();

		// The scene is cleared first so that each call to Build, one per test, starts from just
		// these two objects.
		Object.scene.Clear ();
		Object.scene.Add (player);
		Object.scene.Add (enemy);
	}

	public static void Main () {
		Build ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			foreach (var w in line.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
				// A token such as 5:0:2 or 5,0,2 gives three numbers and moves the enemy there,
				// while 1:3 presses button 3 on pad 1.
				var n = w.Split (':', ',').Select (float.Parse).ToArray ();
				if (n.Length == 3)
					enemy.transform.position = new Vector3 (n[0], n[1], n[2]);
				else
					Input.Press ((int)n[0], (int)n[1]);
			}
			MonoBehaviour.Frame (1 / 60f);
			Console.WriteLine (string.Join (" | ", Object.scene.Select (g => g.name + " " + g.transform.position + " " + g.transform.localScale
				+ string.Concat (g.parts.OfType<Light> ().Select (l => l.intensity.ToString (" 0.00"))))));
		}
	}
}

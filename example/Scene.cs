/*
 * Builds a small scene of plain GameObjects, then drives it from console input, one line per frame
 * of 1/60 s. Lay must run first, because Play and Main use the fields it fills. Play turns a
 * line's words into held keys and a few commands, then advances the engine. Main prints a status
 * line after each frame until input ends.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: does Unity's part, a frame a line typed.
public static class Scene {

	public static GameObject boat;
	public static yakala catcher;
	public static PauseMenu menu;

	public static void Lay () {
		GameObject point = new GameObject ();
		point.transform.position = new Vector3 (0, 5, 0);
		EnemySpawner spawner = point.AddComponent<EnemySpawner> ();
		spawner.spawnPoints = new[] { point.transform };
		// The prefab is itself a scene object tagged enemy, because creating any GameObject
		// registers it, so the printed enemy count subtracts one for it.
		spawner.enemyPrefabs = new[] { new GameObject { tag = "enemy" } };
		spawner.amountEnemies = 3;
		boat = new GameObject ();
		boat.AddComponent<move> ();
		catcher = new GameObject ().AddComponent<yakala> ();
		catcher.transform.position = new Vector3 (10, 5, 0);
		GameObject button = new GameObject ();
		button.AddComponent<Button> ();
		menu = button.AddComponent<PauseMenu> ();
		menu.newsprite = new Sprite ();
	}

	public static void Play (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Contains ("click")) menu.pause ();
		if (words.Contains ("reload")) PlayerPrefs.SetInt ("reload", 1);
		// For example "hit 4" sends the catcher a collision with a new object tagged 4; a lone
		// "hit" sends nothing.
		if (words.Length > 1 && words[0] == "hit")
			catcher.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = words[1] } });
		Engine.Frame (1 / 60f, words);
	}

	static void Main () {
		Lay ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Play (line);
			Vector3 at = catcher.transform.position;
			// The catcher counts as caught once its object has left the scene list.
			string yakalaAt = Engine.scene.Contains (catcher.gameObject) ? $"{at.x:F2},{at.y:F2}" : "caught";
			Console.WriteLine ($"{Time.time:F2}s boat {boat.transform.position.x:F2} scale {boat.transform.localScale.x} yakala {yakalaAt} enemies {Engine.scene.Count (g => g.tag == "enemy") - 1} paused {menu.GetComponent<Button> ().image.overrideSprite == menu.newsprite}");
		}
	}
}

/*
 * Checks the scripts end to end by driving frames through Scene.Play on the stub engine and
 * asserting on scene contents, positions, scale and saved values. xUnit builds a new instance for
 * each test, so the constructor resets the shared static state and lays a fresh scene before every
 * test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {

	public GameTests () {
		// The scene list and these flags are static, so a previous test's objects and state would
		// otherwise carry over.
		Engine.scene.Clear ();
		Time.timeScale = 1;
		move.play = true;
		yakala.yedi = yakala.iki = yakala.dort = false;
		Scene.Lay ();
	}

	static void Play (int frames, string line = "") {
		for (int i = 0; i < frames; i++) Scene.Play (line);
	}

	/// <summary>
	/// Requiring y of 5 leaves out the enemy prefab, which stays at the origin.
	/// </summary>
	static int Enemies () => Engine.scene.Count (g => g.tag == "enemy" && g.transform.position.y == 5);

	[Fact]
	public void EnemiesComeInWavesAndAgainOnReload () {
		Play (110);
		Assert.Equal (0, Enemies ());
		Play (800);
		Assert.Equal (3, Enemies ());
		Play (1, "reload");
		Assert.Equal (0, PlayerPrefs.GetInt ("reload"));
		Play (800);
		Assert.Equal (6, Enemies ());
	}

	[Fact]
	public void PauseStopsTheBoatUntilResumed () {
		Image image = Scene.menu.GetComponent<Button> ().image;
		Play (1, "click right");
		Assert.Same (Scene.menu.newsprite, image.overrideSprite);
		Play (1, "click right");
		Play (1, "right");
		// The boat stays at 0 through three frames of held right after the first click, and it
		// moves only on the fourth.
		Assert.Equal (0, Scene.boat.transform.position.x);
		Assert.Null (image.overrideSprite);
		Play (1, "right");
		Assert.True (Scene.boat.transform.position.x > 0);
	}

	[Theory]
	[InlineData ("", 0, 0)]
	[InlineData ("space", 10, -20)]
	public void YakalaGoesHomeOrOnSpaceToTheBoatThenCatchesIt (string line, float x, float y) {
		Play (1);
		Scene.boat.transform.position = new Vector3 (10, -20, 0);
		Vector3 target = new Vector3 (x, y, 0);
		float distance = Vector3.Distance (Scene.catcher.transform.position, target);
		Play (1, line);
		// With no keys the target is the origin, and with space it is the boat; either way the
		// catcher must close exactly 2 units in one frame.
		Assert.Equal (distance - 2, Vector3.Distance (Scene.catcher.transform.position, target), 3);
		Play (30);
		Assert.Equal (2, Scene.boat.transform.localScale.x);
		Assert.DoesNotContain (Scene.catcher.gameObject, Engine.scene);
	}

	[Fact]
	public void PickUpsByTag () {
		PlayerPrefs.SetFloat ("buyumedusur", 0.5f);
		Play (1, "hit 3");
		Assert.Single (Engine.scene, g => g.tag == "3");
		Assert.False (yakala.iki || yakala.dort);
		Play (1, "hit 4");
		Assert.True (yakala.dort);
		Play (1, "hit 2");
		Assert.True (yakala.iki);
		Assert.DoesNotContain (Engine.scene, g => g.tag == "2" || g.tag == "4");
		Play (20);
		Assert.Equal (2.5f, Scene.boat.transform.localScale.x);
		Assert.False (yakala.iki);
	}
}

/*
 * Checks the smaller scripts one at a time on objects built in code: the selection and bed
 * buttons, the chosen baby's sprites, the back key, the quit button, the timed level change and
 * the cloth that wipes the crying baby. Each test sets the fields a script reads, plays frames or
 * touches through Engine, and asserts on AppController, the loaded levels, quit or what became
 * shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests : SceneTest {

	[Fact]
	public void ATapChoosesABabyOrAnOutfitAndAnotherNumberIsIgnored () {
		// The buttons stand 2 apart because a BoxCollider2D is 1 by 1 around its position, so a
		// tap on one point hits only that button.
		var baby = Button<SelectionScreen> ("baby 2", 0, 0);
		baby.Number = 2;
		var outfit = Button<SelectionScreen> ("outfit", 2, 0);
		outfit.Number = 6;
		var other = Button<SelectionScreen> ("other", 4, 0);
		other.Number = 4;
		Engine.Awake ();
		Tap (other);
		Tap (baby);
		Tap (outfit);
		Assert.Equal (2, AppController.selectionNumber);
		// The tap on Number 4 loads nothing, so the two levels come from the baby tap and then the
		// outfit tap, in that order.
		Assert.Equal (new[] { 3, 5 }, Engine.levelsLoaded);
	}

	[Fact]
	public void TheChosenBabyIsShownWithItsSprites () {
		var whole = Make ("bacha", 0, 0, typeof (bacha)).GetComponent<bacha> ();
		var wholeChild = Children (whole.gameObject, 1) [0];
		whole.bacha1 = Parts (10);
		whole.bacha2 = Sprites ("white", 10);
		whole.bacha3 = Sprites ("black", 10);
		whole.bacha4 = Sprites ("gold", 10);
		var dressing = Make ("dressingbacha", 0, 0, typeof (dressingbacha)).GetComponent<dressingbacha> ();
		var dressingChild = Children (dressing.gameObject, 1) [0];
		dressing.bacha1 = Parts (6);
		dressing.bacha2 = Sprites ("white", 6);
		dressing.bacha3 = Sprites ("black", 6);
		dressing.bacha4 = Sprites ("gold", 6);
		var backs = Children (Make ("backbacha", 0, 0, typeof (backbacha)), 4);
		// With baby 2 chosen, both baby scripts should wear the third sprite set, and only the
		// third of the backs should be shown.
		AppController.selectionNumber = 2;
		Engine.Awake ();
		Engine.Frame (0);
		Assert.True (wholeChild.activeInHierarchy && dressingChild.activeInHierarchy);
		Assert.Equal (whole.bacha3, whole.bacha1.Select (p => p.GetComponent<SpriteRenderer> ().sprite));
		Assert.Equal (dressing.bacha3, dressing.bacha1.Select (p => p.GetComponent<SpriteRenderer> ().sprite));
		Assert.Equal (new[] { false, false, true, false }, backs.Select (b => b.activeInHierarchy));
	}

	[Fact]
	public void TheBackKeyActsOncePerPressAndNotWhileAnAdShows () {
		var back = Make ("back", 0, 0, typeof (GoBack)).GetComponent<GoBack> ();
		back.BackNumber = 6;
		AppController.ButtonsNumber3 = 3;
		AppController.check = 4;
		AppController.buttonClicked = true;
		// GetKeyDown is true only in a frame where Escape is held and was not held in the frame
		// before, so of the two frames below only the first sees a press.
		Engine.keysHeld.Add (KeyCode.Escape);
		Engine.Frame (0);
		Engine.Frame (0);
		Assert.Equal (new[] { 3 }, Engine.levelsLoaded);
		Assert.True (AppController.chartBoostMainMenu);
		Assert.Equal (1, AppController.ButtonsNumber3);
		Assert.Equal (0, AppController.check);
		Assert.False (AppController.buttonClicked);

		back.BackNumber = 1;
		AppController.isSound = false;
		AppController.chartBoostShow = true;
		// Releasing the key for one frame clears it from the keys held before, so the next frame
		// counts as a new press; with chartBoostShow set, that press loads nothing.
		Engine.keysHeld.Clear ();
		Engine.Frame (0);
		Engine.keysHeld.Add (KeyCode.Escape);
		Engine.Frame (0);
		Assert.Equal (new[] { 3 }, Engine.levelsLoaded);
		AppController.chartBoostShow = false;
		Engine.keysHeld.Clear ();
		Engine.Frame (0);
		Engine.keysHeld.Add (KeyCode.Escape);
		Engine.Frame (0);
		Assert.Equal (new[] { 3, 1 }, Engine.levelsLoaded);
		Assert.True (AppController.isSound);
	}

	[Fact]
	public void TheBedButtonsLoadTheNextOrTheBathScene () {
		var next = Button<bednextbackbuttons> ("next", 0, 0);
		next.number = 1;
		var back = Button<bednextbackbuttons> ("back", 2, 0);
		back.number = 2;
		Tap (next);
		Tap (back);
		Assert.Equal (new[] { 7, 3 }, Engine.levelsLoaded);
	}

	[Fact]
	public void ATapOnTheButtonQuits () {
		var quit = Button<canelrateus> ("quit", 0, 0);
		// The point (2, 0) misses the 1 by 1 collider at the origin: the x gap doubled is 4, more
		// than the box's width of 1, so OverlapPoint finds nothing.
		Engine.Tap (new Vector2 (2, 0));
		Assert.False (Engine.quit);
		Tap (quit);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void TheLevelChangesOnceTheDelayHasPassed () {
		var timed = Make ("timed", 0, 0, typeof (changeLevel)).GetComponent<changeLevel> ();
		timed.sceneNum = 2;
		// The delay is longer than one 2.5 s frame and has passed by the end of the second frame,
		// 5 s in all.
		Engine.Frame (2.5f);
		Assert.Empty (Engine.levelsLoaded);
		Engine.Frame (2.5f);
		Assert.Equal (new[] { 2 }, Engine.levelsLoaded);
	}

	[Fact]
	public void TheClothMustWipeAllFiveIndicatorsBeforeTheBabyLaughs () {
		var cloth = Make ("cloth", -4, 0, typeof (BoxCollider2D), typeof (Animator), typeof (SpriteRenderer), typeof (kaprascript)).GetComponent<kaprascript> ();
		// The indicators stand 2 apart at x 0 to 8, right of the cloth's rest at -4, so a touch on
		// one never hits another one or the cloth.
		cloth.indicator = Enumerable.Range (0, 5).Select (i => Make ("indicator " + i, i * 2, 0, typeof (BoxCollider2D))).ToArray ();
		cloth.bacha = Make ("baby", 0, 5, typeof (Animator));
		cloth.backbutton = Hidden ("back button");
		cloth.ansu = Make ("ansu", 0, 5);
		var baby = cloth.bacha.GetComponent<Animator> ();
		baby.SetBool ("cry", true);
		AppController.buttonClicked = true;
		Engine.Awake ();
		cloth.gameObject.SendMessage ("ChusniDrag");
		Assert.False (cloth.GetComponent<Animator> ().enabled);

		// Wiping three of the five hides only those three, the cloth returns to its rest, and the
		// baby keeps crying.
		Wipe (cloth, 0, 1, 2);
		Assert.Equal (new[] { false, false, false, true, true }, cloth.indicator.Select (i => i.activeInHierarchy));
		Assert.Equal (-4, cloth.transform.position.x);
		Assert.True (AppController.buttonClicked && baby.GetBool ("cry") && cloth.ansu.activeInHierarchy);

		Wipe (cloth, 3, 4);
		Assert.DoesNotContain (cloth.indicator, i => i.activeInHierarchy);
		Assert.False (AppController.buttonClicked);
		Assert.True (cloth.GetComponent<Animator> ().enabled && Triggered (cloth.gameObject, "tolyabahir"));
		Assert.True (!baby.GetBool ("cry") && baby.GetBool ("laugh"));
		Assert.True (!cloth.ansu.activeInHierarchy && cloth.backbutton.activeInHierarchy);

		// A tap elsewhere releases nothing, so it frees no buttons again.
		AppController.buttonClicked = true;
		// The point (9, 9) is clear of every collider here: the nearest, indicator 4 at (8, 0),
		// covers only half a unit around its centre.
		Engine.Tap (new Vector2 (9, 9));
		Assert.True (AppController.buttonClicked);
	}

	// Grabs the cloth at its rest, drags it over those indicators and lets go.
	void Wipe (kaprascript cloth, params int[] indicators) {
		// The touch begins on the cloth so that the grab lands on its collider; each indicator is
		// then passed in a frame of its own, and the touch ends wherever the cloth stands by then.
		Engine.Frame (0, new Touch (TouchPhase.Began, cloth.transform.position));
		foreach (var i in indicators)
			Engine.Frame (0, new Touch (TouchPhase.Moved, cloth.indicator [i].transform.position));
		Engine.Frame (0, new Touch (TouchPhase.Ended, cloth.transform.position));
	}
}

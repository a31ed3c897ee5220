/*
 * Plays the bath scene as a player would, on a fresh Bath for each test: taps on the step buttons,
 * the clip events sent by name where each clip would fire them, and drags of the shower. It checks
 * the shared AppController state, the shown objects and the Animator triggers after each action.
 * One test walks the whole order of shower, shampoo, soap, rinse and towel; the others check that
 * an out-of-step tap or a drag that is too short leaves the step where it was.
 */
using UnityEngine;
using Xunit;

public class BathTests : SceneTest {
	readonly Bath bath;

	/// <summary>
	/// The SceneTest base constructor runs first, so the Bath is built and sent Awake on an emptied
	/// engine with the AppController fields restored.
	/// </summary>
	public BathTests () {
		bath = new Bath ();
	}

	[Fact]
	public void TheBathRunsFromTheShowerToTheTowel () {
		Tap (bath.showerButton);
		Assert.True (AppController.buttonClicked && Triggered (bath.buttons, "1") && Triggered (bath.showering, "shower"));
		bath.showering.SendMessage ("OnOff");
		Assert.True (!bath.showering.renderer.enabled && bath.shower.activeInHierarchy);
		// Drag(4) holds the shower over the baby for eight half-second frames, 4 s in all.
		bath.Drag (4);
		Assert.Equal (2, AppController.ButtonsNumber3);
		Assert.False (AppController.buttonClicked);
		Assert.True (bath.drop.activeInHierarchy && bath.pani.activeInHierarchy && !bath.shower.activeInHierarchy && bath.showering.renderer.enabled);
		Assert.True (Triggered (bath.showering, "showerback") && Triggered (bath.shampoo, "shampoo"));

		Tap (bath.shampooButton);
		Assert.True (AppController.buttonClicked && Triggered (bath.buttons, "2") && Triggered (bath.shampoo, "shamandar"));
		bath.shampoo.SendMessage ("ShampooShow");
		bath.shampoo.SendMessage ("SoapButtonOn");
		Assert.Equal (3, AppController.ButtonsNumber3);
		Assert.True (!AppController.buttonClicked && bath.shampoojhaag.activeInHierarchy && Triggered (bath.soap, "soaptrigger"));

		Tap (bath.soapButton);
		Assert.True (AppController.buttonClicked && Triggered (bath.buttons, "3") && Triggered (bath.soap, "sabunandar"));
		bath.soap.SendMessage ("SoapShow");
		bath.soap.SendMessage ("ShowerButtonOn");
		Assert.Equal (1, AppController.ButtonsNumber3);
		Assert.Equal (4, AppController.check);
		Assert.True (!AppController.buttonClicked && bath.sabunjhaag.activeInHierarchy);

		// The rinse pass runs with check 4, set by the soap's last event; at its end the step
		// becomes 4 and check goes back to 0.
		Tap (bath.showerButton);
		bath.showering.SendMessage ("OnOff");
		bath.Drag (4);
		Assert.Equal (4, AppController.ButtonsNumber3);
		Assert.Equal (0, AppController.check);
		Assert.True (!AppController.buttonClicked && bath.pani2.activeInHierarchy && !bath.pani.activeInHierarchy);
		Assert.True (!bath.shampoojhaag.activeInHierarchy && !bath.sabunjhaag.activeInHierarchy && Triggered (bath.shampoo, "tolyatrigger"));

		Tap (bath.towelButton);
		Assert.True (AppController.buttonClicked && Triggered (bath.buttons, "4") && Triggered (bath.towel, "tolyaandar"));
	}

	[Fact]
	public void AButtonOutOfItsStepDoesNothing () {
		// At the start the step is 1, so only the shower button may act, and these three taps must
		// change nothing.
		Tap (bath.shampooButton);
		Tap (bath.soapButton);
		Tap (bath.towelButton);
		Assert.False (AppController.buttonClicked);
		Assert.False (Triggered (bath.buttons, "2") || Triggered (bath.buttons, "3") || Triggered (bath.buttons, "4"));
	}

	[Fact]
	public void AShowerReleasedBeforeThreeSecondsSnapsBackWithoutAdvancing () {
		var rest = bath.shower.transform.position;
		Tap (bath.showerButton);
		bath.showering.SendMessage ("OnOff");
		// Drag(2.5f) holds for five half-second frames, 2.5 s in all, and then lets go.
		bath.Drag (2.5f);
		Assert.True (bath.pani.activeInHierarchy && bath.shower.activeInHierarchy);
		Assert.Equal (rest, bath.shower.transform.position);
		Assert.Equal (1, AppController.ButtonsNumber3);
		Assert.True (AppController.buttonClicked && !Triggered (bath.shampoo, "shampoo"));
	}
}

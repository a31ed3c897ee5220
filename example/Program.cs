// The project's start. The engine is not here, so this plays its part on stubs/UnityEngine: it builds
// the selection screen, the chosen baby and the bath scene in code, sends Awake, plays as a player
// would (taps, a drag, each clip's animation events sent by name where the clip would fire them) and
// prints after each action what the scripts did.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class Program {
	static readonly string[] triggers = { "1", "2", "3", "4", "shower", "showerback", "shampoo", "shamandar", "soaptrigger", "sabunandar", "tolyatrigger", "tolyaandar" };
	static HashSet<string> shown = new HashSet<string> ();

	static void Main () {
		var selection = new Scene ();
		var babies = Enumerable.Range (0, 4).Select (n => selection.Button<SelectionScreen> ("baby " + n, n * 2, 0)).ToArray ();
		for (int n = 0; n < 4; n++)
			babies [n].Number = n;
		Engine.Awake ();
		selection.Tap (babies [1]);
		Console.WriteLine ("selection screen, tap baby 1: selectionNumber " + AppController.selectionNumber + ", level " + Engine.levelsLoaded.Last () + " loaded");

		Engine.Reset ();
		var scene = new Scene ();
		var chosen = scene.Make ("bacha", 0, 0, typeof (bacha));
		var child = scene.Children (chosen, 1) [0];
		var baby = chosen.GetComponent<bacha> ();
		baby.bacha1 = scene.Parts (10);
		baby.bacha2 = Scene.Sprites ("white", 10);
		baby.bacha3 = Scene.Sprites ("black", 10);
		baby.bacha4 = Scene.Sprites ("gold", 10);
		Engine.Awake ();
		Console.WriteLine ("bacha, Awake: child 0 shown " + child.activeInHierarchy + ", parts wear " + string.Join (", ", baby.bacha1.Select (p => p.GetComponent<SpriteRenderer> ().sprite.name)));

		Engine.Reset ();
		var bath = new Bath ();
		Report (bath, "bath scene, Awake");
		var plays = new (string, Action)[] {
			("tap the shower button", () => bath.Tap (bath.showerButton)),
			("shower clip, event OnOff", () => bath.showering.SendMessage ("OnOff")),
			("drag the shower over the baby for 4 s", () => bath.Drag (4)),
			("tap the shampoo button", () => bath.Tap (bath.shampooButton)),
			("shampoo clip, event ShampooShow", () => bath.shampoo.SendMessage ("ShampooShow")),
			("shampoo clip, event SoapButtonOn", () => bath.shampoo.SendMessage ("SoapButtonOn")),
			("tap the soap button", () => bath.Tap (bath.soapButton)),
			("soap clip, event SoapShow", () => bath.soap.SendMessage ("SoapShow")),
			("soap clip, event ShowerButtonOn", () => bath.soap.SendMessage ("ShowerButtonOn")),
			("tap the shower button", () => bath.Tap (bath.showerButton)),
			("shower clip, event OnOff", () => bath.showering.SendMessage ("OnOff")),
			("rinse: drag the shower over the baby for 4 s", () => bath.Drag (4)),
			("tap the towel button", () => bath.Tap (bath.towelButton)),
		};
		foreach (var (action, play) in plays) {
			play ();
			Report (bath, action);
		}
	}

	// The state, what became shown or hidden since the last report, and the triggers set since then,
	// which are then cleared as a clip's transition would take them.
	static void Report (Bath bath, string action) {
		var now = new HashSet<string> (bath.objects.Where (g => g.activeInHierarchy && (g.renderer == null || g.renderer.enabled)).Select (g => g.name));
		var news = now.Except (shown).Select (name => name + " shown").Concat (shown.Except (now).Select (name => name + " hidden")).ToList ();
		foreach (var animated in bath.objects.Where (g => g.GetComponent<Animator> () != null))
			foreach (var trigger in triggers.Where (t => Scene.Triggered (animated, t))) {
				news.Add (animated.name + " \"" + trigger + "\"");
				animated.GetComponent<Animator> ().ResetTrigger (trigger);
			}
		shown = now;
		Console.WriteLine (action + ": step " + AppController.ButtonsNumber3 + ", check " + AppController.check + ", buttonClicked " + AppController.buttonClicked + (news.Count > 0 ? "; " + string.Join (", ", news) : ""));
	}
}

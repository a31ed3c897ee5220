// The engine's part that the example and the tests play: a scene's objects built in code, with the
// scripts' public fields wired, and a player's taps and drags.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene {
	public readonly List<GameObject> objects = new List<GameObject> ();

	public GameObject Make (string name, float x, float y, params Type[] components) {
		var made = new GameObject (name, components);
		made.transform.position = new Vector3 (x, y, 0);
		objects.Add (made);
		return made;
	}

	// An object with a collider, to be tapped, and that script.
	public T Button<T> (string name, float x, float y) where T : Component {
		return Make (name, x, y, typeof (BoxCollider2D), typeof (T)).GetComponent<T> ();
	}

	public GameObject Hidden (string name) {
		var made = Make (name, 0, 0);
		made.SetActive (false);
		return made;
	}

	public GameObject[] Children (GameObject parent, int count) {
		return Enumerable.Range (0, count).Select (i => {
			var child = Hidden (parent.name + " child " + i);
			child.transform.parent = parent.transform;
			return child;
		}).ToArray ();
	}

	// A baby's parts, each with a SpriteRenderer, and a set of sprites for them.
	public GameObject[] Parts (int count) {
		return Enumerable.Range (0, count).Select (i => Make ("part " + i, 0, 0, typeof (SpriteRenderer))).ToArray ();
	}

	public static Sprite[] Sprites (string name, int count) {
		return Enumerable.Range (0, count).Select (i => new Sprite { name = name + " " + i }).ToArray ();
	}

	public void Tap (Component tapped) {
		Engine.Tap (tapped.transform.position);
	}

	public static bool Triggered (GameObject animated, string trigger) {
		return animated.GetComponent<Animator> ().GetBool (trigger);
	}
}

// The bath scene: a button for each step, the baby, the shower's clip and the draggable shower, the
// shampoo's and the soap's clips, the water and the foams, and the towel.
public class Bath : Scene {
	public readonly GameObject buttons, baby, showering, shower, prefab, drop, pani, pani2, shampoo, shampoojhaag, soap, sabunjhaag, towel;
	public readonly showerclick showerButton;
	public readonly shampooclick shampooButton;
	public readonly soapclick soapButton;
	public readonly tolyascript towelButton;

	public Bath () {
		buttons = Make ("buttons", 0, -6, typeof (Animator));
		baby = Make ("baby", 0, 0, typeof (BoxCollider2D));
		baby.GetComponent<BoxCollider2D> ().size = new Vector2 (2, 2);
		showering = Make ("showering", 4, 4, typeof (Animator), typeof (SpriteRenderer), typeof (showeroffon));
		shower = Make ("shower", 4, 2, typeof (BoxCollider2D), typeof (AudioSource), typeof (showerdragging));
		shampoo = Make ("shampoo", -4, 2, typeof (Animator), typeof (shampoodrop));
		soap = Make ("soap", -4, 0, typeof (Animator), typeof (soapdrop));
		towel = Make ("towel", -4, -2, typeof (Animator));
		prefab = Hidden ("prefab");
		drop = Hidden ("drop");
		pani = Hidden ("pani");
		pani2 = Hidden ("pani2");
		shampoojhaag = Hidden ("shampoojhaag");
		sabunjhaag = Hidden ("sabunjhaag");

		showering.GetComponent<showeroffon> ().shower = shower;
		var dragging = shower.GetComponent<showerdragging> ();
		dragging.tableItem = baby;
		dragging.prefab = prefab;
		dragging.drop = drop;
		dragging.shower = showering;
		dragging.shampoo = shampoo;
		dragging.pani = pani;
		dragging.pani2 = pani2;
		dragging.shampoojhaag = shampoojhaag;
		dragging.sabunjhaag = sabunjhaag;
		shampoo.GetComponent<shampoodrop> ().shampoo = shampoojhaag;
		shampoo.GetComponent<shampoodrop> ().soap = soap;
		soap.GetComponent<soapdrop> ().sabunjhaag = sabunjhaag;

		showerButton = Button<showerclick> ("shower button", -3, -4);
		showerButton.showerbutton = buttons;
		showerButton.shower = showering;
		shampooButton = Button<shampooclick> ("shampoo button", -1, -4);
		shampooButton.shampoobutton = buttons;
		shampooButton.Shampoo = shampoo;
		soapButton = Button<soapclick> ("soap button", 1, -4);
		soapButton.soapbutton = buttons;
		soapButton.Soap = soap;
		towelButton = Button<tolyascript> ("towel button", 3, -4);
		towelButton.showerbutton = buttons;
		towelButton.shower = towel;

		Engine.Awake ();
		shower.SetActive (false);
	}

	// Drags the shower onto the baby, holds it there for that many seconds in frames of half a
	// second, and lets go.
	public void Drag (float seconds) {
		Engine.Frame (0, new Touch (TouchPhase.Began, shower.transform.position));
		for (float held = 0; held < seconds; held += 0.5f)
			Engine.Frame (0.5f, new Touch (TouchPhase.Moved, baby.transform.position));
		Engine.Frame (0, new Touch (TouchPhase.Ended, baby.transform.position));
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds its own scene from a fresh start of the game's state, as it stood before the first test.
public abstract class SceneTest : Scene {
	static readonly object[] fresh = typeof (AppController).GetFields ().Select (f => f.GetValue (null)).ToArray ();

	protected SceneTest () {
		Engine.Reset ();
		var fields = typeof (AppController).GetFields ();
		for (int i = 0; i < fields.Length; i++)
			fields [i].SetValue (null, fresh [i]);
	}
}

/*
 * Runs warpFov outside the engine. buildScene puts a Camera, lookAt and warpFov on one object,
 * gives warpFov its five target objects, then sends Start. step sends one FixedUpdate. boost
 * raises the static fovBoost flag and steps until a step clears it, yielding the field of view
 * after each step. Main prints a boost, a reset, then one step disembarked and one step back
 * aboard.
 */
using UnityEngine;

// Plays the engine: builds the scene, sends Start, then FixedUpdate each physics step.
public class warpExample {
	public static warpFov buildScene () {
		warpFov view = new GameObject("camera", typeof(Camera), typeof(lookAt), typeof(warpFov)).GetComponent<warpFov>();
		view.spaceShip = new GameObject("spaceShip", typeof(Animator), typeof(cameraPoint)).transform;
		view.blackStuff = new GameObject("blackStuff", typeof(Animator)).transform;
		view.warpCoordIndic = new GameObject("warpCoordIndic", typeof(MeshRenderer)).transform;
		view.commandsIndic = new GameObject("commandsIndic", typeof(MeshRenderer)).transform;
		view.fuelIndic = new GameObject("fuelIndic", typeof(MeshRenderer)).transform;
		// Start is sent last, so it runs only after every field above is set, and it reaches each
		// component on the camera object.
		view.gameObject.SendMessage("Start");
		return view;
	}

	public static void step (warpFov view) {
		view.gameObject.SendMessage("FixedUpdate");
	}

	public static IEnumerable<float> boost (warpFov view) {
		warpFov.fovBoost = true;
		// Nothing runs until the sequence is enumerated, and the loop ends only when a FixedUpdate
		// clears the static flag; if none does, enumerating it never stops.
		while (warpFov.fovBoost) {
			step(view);
			yield return view.GetComponent<Camera>().fieldOfView;
		}
	}

	static void Main () {
		warpFov view = buildScene();
		Console.WriteLine("boost: " + string.Join(" ", boost(view)) + ", fired " + view.spaceShip.GetComponent<Animator>().triggers[0]);
		view.resetFov();
		Console.WriteLine("reset: " + view.GetComponent<Camera>().fieldOfView);
		warpFov.currentScenery = new GameObject("scenery", typeof(cameraPoint));
		warpFov.currentScenery.transform.position = new Vector3(5, 0, 3);
		foreach (bool disembarked in new[] { true, false }) {
			warpFov.disembarked = disembarked;
			step(view);
			Console.WriteLine("disembarked " + disembarked + ": " + view.transform.position + ", lookAt " + view.GetComponent<lookAt>().enabled);
		}
	}
}

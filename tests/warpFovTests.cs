/*
 * Each test builds a fresh scene and drives warpFov through warpExample. The first test checks
 * that a boost dips to minFov, ends at or above maxFov, fires one trigger on each animator and
 * hides the fuel indicator until resetFov. The second test checks the camera's position with
 * scenery, with no scenery and back aboard.
 */
using UnityEngine;
using Xunit;

// Each test sets the shared statics it relies on.
public class warpFovTests {
	[Fact]
	public void boostThenReset () {
		warpFov view = warpExample.buildScene();
		// Min enumerates the whole boost, so every step runs here and the asserts below read the
		// state it left.
		Assert.Equal(view.minFov, warpExample.boost(view).Min());
		Assert.True(view.GetComponent<Camera>().fieldOfView >= view.maxFov);
		Assert.Equal(new[] { "closeToReopen" }, view.blackStuff.GetComponent<Animator>().triggers);
		Assert.Equal(new[] { "goWarp" }, view.spaceShip.GetComponent<Animator>().triggers);
		Assert.False(view.fuelIndic.GetComponent<MeshRenderer>().enabled);
		view.resetFov();
		Assert.Equal(60f, view.GetComponent<Camera>().fieldOfView);
		Assert.True(view.fuelIndic.GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void disembarkThenBackAboard () {
		warpFov view = warpExample.buildScene();
		view.spaceShip.position = new Vector3(0, 2, 0);
		warpFov.fovBoost = false;
		warpFov.disembarked = true;
		warpFov.currentScenery = new GameObject("scenery", typeof(cameraPoint));
		warpFov.currentScenery.transform.position = new Vector3(5, 0, 3);
		warpExample.step(view);
		Assert.Equal(new Vector3(5, 0, 3), view.transform.position);
		Assert.False(view.GetComponent<lookAt>().enabled);
		warpFov.currentScenery = null;
		warpExample.step(view);
		Assert.Equal(view.spaceShip.position, view.transform.position);
		warpFov.disembarked = false;
		warpExample.step(view);
		// In the stub, localPosition is position, so this expects the world origin.
		Assert.Equal(new Vector3(), view.transform.localPosition);
		Assert.True(view.GetComponent<lookAt>().enabled);
	}
}

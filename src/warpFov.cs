/*
 * Runs a camera's warp zoom and moves the camera when disembarked. While the static fovBoost flag
 * is set, the code hides three indicator meshes and narrows the field of view to minFov. It then
 * fires the overlay and ship animator triggers once, widens the view past maxFov and clears the
 * flag. When disembarked, lookAt is turned off and the camera copies a cameraPoint's pose.
 * resetFov restores the starting view, the indicators and the flags.
 */
using UnityEngine;

public class warpFov : MonoBehaviour {
	private float regFov;
	public float maxFov = 160f;
	public float minFov = 52f;
	public float vitesseBoost = 10f;
	public float vitesseZoom = 0.5f;
	public Transform spaceShip;
	public Transform blackStuff;

	/// <summary>
	/// True while narrowing; it turns false at minFov so the two triggers fire only once per warp.
	/// </summary>
	private bool zoomin = true;

	public static GameObject currentScenery;

	public static bool disembarked;
	public static bool fovBoost;

	public Transform warpCoordIndic;
	public Transform commandsIndic;
	public Transform fuelIndic;

	/// <summary>
	/// Restored when disembarking ends and lookAt is switched back on.
	/// </summary>
	private Vector3 iniPos;

	void Start () {
		regFov = GetComponent<Camera>().fieldOfView;
		iniPos = transform.localPosition;
	}

	void FixedUpdate () {
		if ( !transform.GetComponent<lookAt>().enabled && !disembarked ){
			transform.GetComponent<lookAt>().enabled = true;
			transform.localPosition = iniPos;
		}

		if( fovBoost ) {
			warpCoordIndic.GetComponent<MeshRenderer>().enabled = false;
			commandsIndic.GetComponent<MeshRenderer>().enabled = false;
			fuelIndic.GetComponent<MeshRenderer>().enabled = false;
			// For example, from a field of view of 60 with vitesseZoom 0.5, sixteen fixed steps
			// reach 52.
			if( gameObject.GetComponent<Camera>().fieldOfView > minFov && zoomin ) {
				gameObject.GetComponent<Camera>().fieldOfView -= vitesseZoom;
			}
			else {
				if( zoomin ){
					zoomin = false;
					blackStuff.GetComponent<Animator>().SetTrigger("closeToReopen");
					spaceShip.GetComponent<Animator>().SetTrigger("goWarp");
				}
				// From 52 with vitesseBoost 10, eleven steps end at 162, one step beyond maxFov
				// 160.
				if( gameObject.GetComponent<Camera>().fieldOfView < maxFov ) {
					gameObject.GetComponent<Camera>().fieldOfView += vitesseBoost;
				}
				else{
					fovBoost = false;
				}
			}
		}
		else if( disembarked ){
			// Runs only when no warp is active, and the pose is copied every fixed step.
			transform.GetComponent<lookAt>().enabled = false;
			if (currentScenery != null){
				transform.position = currentScenery.GetComponentInChildren<cameraPoint>().transform.position;
				transform.rotation = currentScenery.GetComponentInChildren<cameraPoint>().transform.rotation;
			}
			else{
				transform.position = spaceShip.GetComponentInChildren<cameraPoint>().transform.position;
				transform.rotation = spaceShip.GetComponentInChildren<cameraPoint>().transform.rotation;
			}
		}
	}

	public void resetFov () {
		gameObject.GetComponent<Camera>().fieldOfView = regFov;
		zoomin = true;
		fovBoost = false;
		warpCoordIndic.GetComponent<MeshRenderer>().enabled = true;
		commandsIndic.GetComponent<MeshRenderer>().enabled = true;
		fuelIndic.GetComponent<MeshRenderer>().enabled = true;
	}
}

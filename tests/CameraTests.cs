/*
 * Exercises the camera scripts by building bare scenes in code, stepping simulated time through
 * UnityHost and checking positions, view directions and active flags. Each test creates only the
 * objects a script looks up by tag or name, then compares vectors with Near.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Scene
{
	static void Near (Vector3 expected, Vector3 actual)
	{
		// Vectors come from per-frame float math, so they are compared by a distance under 0.05
		// rather than exactly; on failure the message prints both.
		Assert.True (Vector3.Distance (expected, actual) < 0.05f, expected + " != " + actual);
	}

	[Fact]
	public void ActionCameraFollowsTheArrowFromBehindAndRetargets ()
	{
		GameObject arrow = new GameObject ("Arrow") { tag = "arrow" };
		CameraScript cam = Add<CameraScript> ("ActionCamera");
		// Five seconds lets the camera settle 3 above and 10 behind the arrow at the origin.
		UnityHost.Run (5);
		Near (new Vector3 (0, 3, -10), cam.transform.position);
		// Looking from (0,3,-10) at the origin gives direction (0,-3,10), whose length is
		// sqrt(9+100)=sqrt(109); dividing by it yields the unit forward vector.
		Near (new Vector3 (0, -3, 10) * (float)(1 / System.Math.Sqrt (109)), cam.transform.forward);
		arrow.SetActive (false);
		new GameObject ("Arrow2") { tag = "arrow" }.transform.position = new Vector3 (20, 0, 0);
		// The first arrow is deactivated, so the camera moves to the new arrow only after
		// assignTransform; the same offset then gives (20,3,-10).
		cam.assignTransform ();
		UnityHost.Run (5);
		Near (new Vector3 (20, 3, -10), cam.transform.position);
	}

	[Fact]
	public void FollowCameraShowsAndParksAtTheQuiver ()
	{
		FollowArrow follow = Add<FollowArrow> ("Bow");
		follow.Camera = new GameObject ("FollowCamera");
		follow.FPSCamera = Hidden ("FPSCamera");
		follow.quiver = new GameObject ("Quiver").transform;
		follow.quiver.position = new Vector3 (1, 2, 3);
		UnityHost.Frame ();
		Assert.False (follow.Camera.activeSelf);
		Assert.True (follow.FPSCamera.activeSelf);
		follow.FollowCamera ();
		Assert.True (follow.Camera.activeSelf);
		follow.UnFollow ();
		Assert.False (follow.Camera.activeSelf);
		Near (follow.quiver.position, follow.Camera.transform.position);
	}

	[Fact]
	public void ArrowCameraCountsShotsAndHandsBackToTheMainCamera ()
	{
		new GameObject ("Main") { tag = "MainCamera" };
		new GameObject ("ArrowCameraStaticCube").transform.position = new Vector3 (5, 5, 5);
		ArrowCamera cam = Add<ArrowCamera> ("ArrowCamera");
		UnityHost.Frame ();
		// The first frame counts 1. Each cameradisables adds one, hides this camera, leaves the
		// MainCamera-tagged object in place and moves to the static cube.
		Assert.Equal (1, cam.i);
		cam.SendMessage ("cameradisables");
		Assert.Equal (2, cam.i);
		Assert.False (cam.gameObject.activeSelf);
		Assert.True (GameObject.FindWithTag ("MainCamera"));
		Near (new Vector3 (5, 5, 5), cam.transform.position);
		// Starting from 12, one more hand-back and a fresh frame must bring the counter back to 1.
		cam.i = 12;
		cam.gameObject.SetActive (true);
		cam.SendMessage ("cameradisables");
		cam.gameObject.SetActive (true);
		UnityHost.Frame ();
		Assert.Equal (1, cam.i);
	}

	[Fact]
	public void KillCloseUpLooksDownOnTheCorpseForTwoSeconds ()
	{
		camera_zoom zoom = Add<camera_zoom> ("Zoom");
		zoom.Cameraenable = new GameObject ("ZoomCamera");
		UnityHost.Frame ();
		Assert.False (zoom.Cameraenable.activeSelf);
		foreach (string corpse in new[] { "enemy_dead", "Dragon_Dead" }) {
			// Both corpse prefabs trigger the close-up: 5 above (1,0,2), looking straight down.
			// After two seconds the camera is hidden and the clone is gone.
			Object.Instantiate (UnityHost.Prefab (corpse), new Vector3 (1, 0, 2), Quaternion.identity);
			UnityHost.Frame ();
			Assert.True (zoom.Cameraenable.activeSelf);
			Near (new Vector3 (1, 5, 2), zoom.Cameraenable.transform.position);
			Near (new Vector3 (0, -1, 0), zoom.Cameraenable.transform.forward);
			UnityHost.Run (2);
			Assert.False (zoom.Cameraenable.activeSelf);
			Assert.False (GameObject.Find (corpse + "(Clone)"));
		}
	}

	[Fact]
	public void AimLooksAtThePointAndMarkerFollowsThePlayer ()
	{
		camera_lockat aim = Add<camera_lockat> ("Aim");
		aim.cameramove = new GameObject ("Camera").transform;
		aim.camerapoint = new GameObject ("Point").transform;
		aim.camerapoint.position = new Vector3 (3, 0, 0);
		cubemovewithPlayer marker = Add<cubemovewithPlayer> ("Marker");
		new GameObject ("Player").transform.position = new Vector3 (7, 1, 2);
		UnityHost.Frame ();
		// From the origin the camera must face the point at (3,0,0), so forward is (1,0,0); the
		// marker copies the Player object's position.
		Near (new Vector3 (1, 0, 0), aim.cameramove.forward);
		Near (new Vector3 (7, 1, 2), marker.transform.position);
	}

	[Fact]
	public void MountainScrollsAndAudienceWalksBetweenPoints ()
	{
		rotateMountain mountain = Add<rotateMountain> ("Mountain");
		mountain.gameObject.AddComponent<Renderer> ();
		Audience_Move walker = Add<Audience_Move> ("Walker");
		walker.player = walker.transform;
		walker.point1 = new GameObject ("Point1").transform;
		walker.point2 = new GameObject ("Point2").transform;
		walker.point2.position = new Vector3 (0, 0, 3);
		walker.number = 1;
		UnityHost.Run (1);
		// One second of scrolling should shift the texture offset by about 0.5.
		Assert.InRange (mountain.renderer.material.GetTextureOffset ("_MainTex").x, 0.49f, 0.51f);
		UnityHost.Run (1.5f);
		// number flips between 1 and 2; the z range checks only that the walker is between the
		// points.
		Assert.Equal (2, walker.number);
		Assert.InRange (walker.transform.position.z, 1, 2);
		UnityHost.Run (1);
		Assert.Equal (1, walker.number);
		Assert.InRange (walker.transform.position.z, 1, 2);
	}
}

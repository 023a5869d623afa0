/*
 * Exercises track level 2 by stepping frames and feeding keys, mouse axes and player moves through
 * Host. It then reads camera and object transforms, the controls recorded in Host.Drawn and the
 * printed output. The scripts covered are the car presentation, the camera cross-fade, the chase
 * and look-at cameras, the scripts that wait for a Player object, the two mini-maps, the oblique
 * projection, double tap, the N key, the colour that eases toward random goals, and the steering
 * wheel. Expected timings and positions come from the level's setup, so the Run lengths matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// A track (levels 2 to 9): the presentation, the cameras, the mini-maps and the small scripts.
public class TrackTests : GameTest
{
	static Camera[] PresentationCameras ()
	{
		// PresCam1 to PresCam4 in cutting order.
		return Enumerable.Range(1, 4).Select(i => Get<Camera>("PresCam" + i)).ToArray();
	}

	[Fact]
	public void PresentationCutsEveryThreeSecondsWhileCamerasGlideThenMainCameraTakesOver ()
	{
		Load(2);
		Run(0.1f);
		Assert.True(Find("CarPresentation").activeSelf);
		// At about 0.1 s only the first camera is on. The checks that follow land at about 1.6,
		// 3.2, 6.2, 9.2 and 12.2 s, which bracket cuts every three seconds and the hand-over after
		// the fourth camera.
		Assert.Equal(new[] { true, false, false, false }, PresentationCameras().Select(c => c.enabled));
		Assert.All(PresentationCameras(), c => Assert.Equal(4, c.depth));
		Run(1.5f);
		Transform first = Find("PresCam1").transform;
		// Midway the first camera is still travelling along z, and by 3.2 s it must have reached
		// (296, 1, 400) while aiming at the player.
		Assert.InRange(first.position.z, 395, 399);
		Assert.True((Find("RotateCam").transform.position - new Vector3(301.2f, 1, 397.6f)).magnitude > 1);

		Run(1.6f);
		Assert.Equal(new[] { false, true, false, false }, PresentationCameras().Select(c => c.enabled));
		Near(new Vector3(296, 1, 400), first.position);
		Assert.True(Angle(first, Find("Player").transform.position) < 0.5f);
		Assert.False(Get<Camera>("Main_Camera").enabled);

		Run(3);
		Assert.Equal(new[] { false, false, true, false }, PresentationCameras().Select(c => c.enabled));
		Near(new Vector3(301.2f, 1, 397.6f), Find("RotateCam").transform.position);
		Run(3);
		Assert.Equal(new[] { false, false, false, true }, PresentationCameras().Select(c => c.enabled));
		Run(3);
		Assert.False(Find("CarPresentation").activeSelf);
		Assert.False(Find("PresCam4").activeSelf);
		Assert.True(Get<Camera>("Main_Camera").enabled);
	}

	[Fact]
	public void CrossFadeFadesOverFadeTimeAndBackTheOtherWayAndASecondCamFadeWarns ()
	{
		Load(2);
		CamFade fade = Get<CamFade>("CamFade");
		CrossFade crossFade = Get<CrossFade>("CrossFade");
		Assert.False(fade.enabled);
		// The test starts the fade itself. It must still run at 0.9 s and be over by 1.1 s, and
		// the camera swap happens at the start.
		crossFade.StartCoroutine(crossFade.DoFade());
		Run(0.9f);
		Assert.True(fade.enabled);
		Assert.False(Find("LookAtCam").activeSelf);
		Assert.Contains(Host.Drawn, d => d.Kind == "Texture");
		Run(0.2f);
		Assert.False(fade.enabled);
		Assert.False(Find("LookAtCam").activeSelf);
		Assert.True(Find("ObliqueCam").activeSelf);
		Assert.True(Get<AudioListener>("ObliqueCam").enabled);

		// A second fade swaps back the other way, from ObliqueCam to LookAtCam.
		crossFade.StartCoroutine(crossFade.DoFade());
		Run(0.5f);
		Assert.False(Find("ObliqueCam").activeSelf);
		Assert.True(Find("LookAtCam").activeSelf);

		// A second CamFade only prints a warning; CamFade.use keeps the first one.
		new GameObject("SecondFade").AddComponent<CamFade>();
		Assert.Contains("Only one instance of ScreenCrossFadePro is allowed", Output);
		Assert.Same(fade, CamFade.use);
	}

	[Fact]
	public void CrossFadeIgnoresACallWhileOneIsStarting ()
	{
		Load(2);
		CrossFade crossFade = Get<CrossFade>("CrossFade");
		crossFade.StartCoroutine(crossFade.DoFade());
		// If the second call were not ignored, the two swaps would cancel out and leave LookAtCam
		// on.
		crossFade.StartCoroutine(crossFade.DoFade());
		Run(0.5f);
		Assert.False(Find("LookAtCam").activeSelf);
		Assert.True(Find("ObliqueCam").activeSelf);
	}

	[Fact]
	public void ChaseCameraFollowsOrbitsWithTheMouseZoomsWithinLimitsAndEasesBack ()
	{
		Load(2);
		Run(5);
		Transform camera = Find("Main_Camera").transform, player = Find("Player").transform;
		// At rest the camera sits 15 units behind the player, pitched down 20 degrees.
		Near(player.position - Quaternion.Euler(20, 0, 0) * Vector3.forward * 15, camera.position);

		Host.Axis("Mouse X", 1);
		Host.Frame();
		// One unit of Mouse X turns the camera 5 degrees.
		Assert.Equal(5, camera.eulerAngles.y, 2);
		Host.Axis("Mouse ScrollWheel", 1);
		Host.Frame();
		Assert.Equal(5, (camera.position - player.position).magnitude, 3);
		Host.Axis("Mouse ScrollWheel", -5);
		Host.Frame();
		// Zoom is clamped: a scroll of 1 from 15 stops at the 5 limit, and -5 stops at 40. The
		// zoom is kept afterwards, while the 5-degree orbit has not yet eased back after 1.5 s.
		Assert.Equal(40, (camera.position - player.position).magnitude, 3);
		Run(1.5f);
		Assert.Equal(5, camera.eulerAngles.y, 2);

		player.rotation = Quaternion.Euler(0, 90, 0);
		Run(4);
		Near(player.position - Quaternion.Euler(20, 90, 0) * Vector3.forward * 40, camera.position, 0.05f);

		// From below the car (pitch -20, read back as 340) it eases up the short way and a small
		// orbit just after the delay goes on from there.
		Host.Axis("Mouse Y", 20);
		Host.Frame();
		Run(2.04f);
		Host.Axis("Mouse Y", 0.1f);
		Host.Frame();
		Assert.InRange(camera.eulerAngles.x, 330, 350);
		Run(6);
		Near(player.position - Quaternion.Euler(20, 90, 0) * Vector3.forward * 40, camera.position, 0.05f);
	}

	[Fact]
	public void LookAtCameraAimsAtThePlayerPlusOffset ()
	{
		Load(2);
		Run(0.3f);
		Transform camera = Find("LookAtCam").transform, player = Find("Player").transform;
		// The camera aims one unit above the player's position and keeps doing so one frame after
		// the player moves.
		Assert.True(Angle(camera, player.position + new Vector3(0, 1, 0)) < 0.1f);
		player.position += new Vector3(-50, 0, 30);
		Host.Frame();
		Assert.True(Angle(camera, player.position + new Vector3(0, 1, 0)) < 0.1f);
	}

	[Fact]
	public void PlayerWatchersWaitUntilThePlayerExists ()
	{
		Load(2);
		// The engine's Find skips inactive objects, so the scripts keep waiting. GameTest.Find
		// searches every object, which is why the test can still reach Player.
		Find("Player").SetActive(false);
		Run(1);
		Assert.False(Find("CarPresentation").activeSelf);
		Assert.False(Get<MiniMapOffset>("MiniMapOffset").enabled);
		Assert.Equal(Quaternion.identity, Find("LookAtCam").transform.rotation);

		Find("Player").SetActive(true);
		Run(2);
		Assert.True(Find("CarPresentation").activeSelf);
		Assert.True(Get<MiniMapOffset>("MiniMapOffset").enabled);
		// Once the player exists, EnableMiniMapOffset enables MiniMapOffset and then switches
		// itself off.
		Assert.False(Get<EnableMiniMapOffset>("MiniMapOffset").enabled);
		Assert.True(Angle(Find("LookAtCam").transform, Find("Player").transform.position + new Vector3(0, 1, 0)) < 0.1f);
	}

	// The boxes that the nth mini-map group of the last frame holds.
	static Drawn[] Map (int nth)
	{
		List<Drawn> boxes = new List<Drawn>();
		int group = -1;
		foreach (Drawn d in Host.Drawn)
			if (d.Kind == "Group")
				group++;
			else if (group == nth && d.Kind == "Box")
				boxes.Add(d);
		return boxes.ToArray();
	}

	static void Blip (Drawn[] map, string icon, float x, float y, float size)
	{
		// Position must match to within 0.01, and width must match exactly.
		Assert.Contains(map, d => d.Text == icon && MathF.Abs(d.Rect.x - x) < 0.01f && MathF.Abs(d.Rect.y - y) < 0.01f && d.Rect.width == size);
	}

	[Fact]
	public void MiniMapDrawsPlayerActiveOpponentsAndFinishAfterTwelveSeconds ()
	{
		Load(2);
		Run(11.8f);
		Assert.DoesNotContain(Host.Drawn, d => d.Kind == "Group");
		Run(0.3f);
		Drawn[] map = Map(0);
		Assert.Contains(Host.Drawn, d => d.Kind == "Group" && d.Rect.x == 1024 - 155 && d.Rect.y == -10);
		// The first map is 160 pixels wide at x 869 (1024 - 155), with 160/1450 pixels per world
		// unit. The player's x 300 maps to about 869 + 33.1 - 4 = 898.1: half the 8-pixel icon is
		// subtracted so the icon is centred, and y is flipped by subtracting from the map's bottom
		// edge.
		Blip(map, "playerIcon", 869 + 300 * 160 / 1450f - 4, -10 - 400 * 160 / 1450f - 4 + 160, 8);
		Blip(map, "finishIcon", 869 + 80 - 2, -10 - 80 - 2 + 1 + 160, 4);
		Blip(map, "compIcon", 869 + 200 * 160 / 1450f - 2, -10 - 300 * 160 / 1450f - 2 + 160, 4);
		Assert.Equal(6, map.Count(d => d.Text == "compIcon"));
		// No icon is drawn for the opponent at world x 800, so only active opponents appear.
		Assert.DoesNotContain(map, d => MathF.Abs(d.Rect.x - (869 + 800 * 160 / 1450f - 2)) < 0.01f);
	}

	[Fact]
	public void OffsetMiniMapFollowsCoGWithItsOffsets ()
	{
		Load(2);
		Run(0.3f);
		Assert.True(Get<MiniMapOffset>("MiniMapOffset").enabled);
		Run(12);
		Blip(Map(1), "playerIcon", 889 + 800 * 0.2f - 4, 5 - 900 * 0.2f - 4 + 120, 8);
		Blip(Map(1), "finishIcon", 889 + 1225 * 0.2f - 2, 5 - 1225 * 0.2f - 2 + 1 + 120, 4);
		Find("Player").transform.position += new Vector3(-100, 0, -100);
		Host.Frame();
		// The second map uses 0.2 pixels per unit. Moving the player by -100 on x and z shifts the
		// icon by -20 in x and by +20 in y, because y is flipped.
		Blip(Map(1), "playerIcon", 889 + 700 * 0.2f - 4, 5 - 800 * 0.2f - 4 + 120, 8);
	}

	[Fact]
	public void ObliqueCameraShiftsTheProjectionCentre ()
	{
		Load(2);
		Matrix4x4 projection = Get<Camera>("ObliqueCam").projectionMatrix;
		Assert.Equal(0, projection[0, 2]);
		// Element [1, 2] shifts the centre down by 0.2, and [1, 1] equal to 1 / tan(30°) means a
		// vertical field of view of 60 degrees.
		Assert.Equal(-0.2f, projection[1, 2]);
		Assert.Equal(1 / MathF.Tan(MathF.PI / 6), projection[1, 1], 4);
	}

	[Fact]
	public void DoubleTapPrintsOnlyForTwoPressesWithinHalfASecond ()
	{
		Load(2);
		Key(KeyCode.UpArrow);
		Run(0.3f);
		Key(KeyCode.UpArrow);
		// Presses 0.3 s apart count as a double tap; presses 0.6 s apart do not, so only one match
		// may appear.
		Assert.Contains("Double tap #2!", Output);
		Run(2.5f);
		Key(KeyCode.UpArrow);
		Run(0.6f);
		Key(KeyCode.UpArrow);
		Assert.Single(Regex.Matches(Output, "Double tap"));
	}

	[Fact]
	public void DoubleTapTakesNoMorePressesUntilItsWindowRunsOut ()
	{
		Load(2);
		for (int i = 0; i < 4; i++)
		{
			Key(KeyCode.UpArrow);
			Run(0.1f);
		}
		// Four presses 0.1 s apart give a single double tap, because presses are ignored until its
		// window ends. After one more second, two quick presses count again.
		Assert.Single(Regex.Matches(Output, "Double tap"));
		Run(1);
		Key(KeyCode.UpArrow);
		Key(KeyCode.UpArrow);
		Assert.Equal(2, Regex.Matches(Output, "Double tap").Count);
	}

	[Fact]
	public void NLoadsTheNextLevel ()
	{
		Load(2);
		Key(KeyCode.N);
		Assert.Contains("LoadLevel 3", Output);
		// LoadLevel only stores the level; it is applied at the end of the frame that Key runs.
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void WackyColorEasesTowardANewGoalEveryChangeDelay ()
	{
		Load(2);
		Run(0.1f);
		Color goal = Goal(out Color last);
		Host.Frame();
		Near(Ease(last, goal), Paint("WackyColor").color);
		Run(1);
		Color next = Goal(out _);
		// After a second a new goal must be picked, with every channel different and alpha staying
		// at 1.
		Assert.NotEqual(goal.r, next.r);
		Assert.NotEqual(goal.g, next.g);
		Assert.NotEqual(goal.b, next.b);
		Assert.Equal(1, next.a, 3);
	}

	// Reads the goal back from two frames: each closes changeSpeed x deltaTime (6%) of the gap.
	static Color Goal (out Color last)
	{
		Color first = Paint("WackyColor").color;
		Host.Frame();
		last = Paint("WackyColor").color;
		// Each frame closes 6% of the gap, so if red moves from 0.2 to 0.23, the gap was 0.03 /
		// 0.06 = 0.5 and the goal is 0.7.
		return new Color(first.r + (last.r - first.r) / 0.06f, first.g + (last.g - first.g) / 0.06f, first.b + (last.b - first.b) / 0.06f, first.a + (last.a - first.a) / 0.06f);
	}

	static Color Ease (Color from, Color to)
	{
		// One frame's step from the given colour toward the goal.
		return new Color(from.r + (to.r - from.r) * 0.06f, from.g + (to.g - from.g) * 0.06f, from.b + (to.b - from.b) * 0.06f, from.a + (to.a - from.a) * 0.06f);
	}

	[Fact]
	public void WheelSteersTwiceTheColliderAngleAndSpinsAtRpmTimesSixDegreesASecond ()
	{
		Load(2);
		Transform wheel = Find("Wheel").transform;
		Find("Player").transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Frame();
		Quaternion before = wheel.rotation;
		Host.Frame();
		// With the car at 90 degrees, the wheel's right axis points 30 degrees further, twice the
		// collider's steer angle. Spinning about x leaves that axis alone, so it can be checked on
		// its own.
		Near(Quaternion.Euler(0, 120, 0) * new Vector3(1, 0, 0), wheel.rotation * new Vector3(1, 0, 0), 0.001f);
		// The expected spin is 100 rpm × 6 = 600 degrees per second, times one frame. Forward and
		// up vectors are compared instead of quaternions, because q and -q give the same rotation.
		Quaternion spun = before * Quaternion.Euler(100 * 6 * Host.FrameTime, 0, 0);
		Near(spun * Vector3.forward, wheel.rotation * Vector3.forward, 0.001f);
		Near(spun * Vector3.up, wheel.rotation * Vector3.up, 0.001f);
	}
}

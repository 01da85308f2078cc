/*
 * Tests that drive the animal scene with the SceneTest helpers, whose constructor restarts the
 * scene so each test begins from its start state. Run hands each command ("found", "lost", "tap",
 * "wait", "pinch", "drag") to Device.Run in order, and Device.Frame steps a single frame with the
 * given touches. The tests then read back object activity, the playing clip and the sound play
 * counts. Because time passes only through "wait" and frames, each assertion sits at a fixed point
 * after the touch that started it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MarkerTests : SceneTest
{
	[Fact]
	public void FoundShowsAGroupsContentAndLostHidesIt()
	{
		// Before any "found", the Bear pallet's collider starts disabled.
		Assert.False(Find("Bear/ARPallet").GetComponent<BoxCollider>().enabled);
		Run("found Bear");
		Assert.All(Find("BearTarget").GetComponentsInChildren<Renderer>(true), r => Assert.True(r.enabled));
		Assert.All(Find("BearTarget").GetComponentsInChildren<Collider>(true), c => Assert.True(c.enabled));
		// Finding one group leaves the other groups untouched, so the Croco pallet stays off.
		Assert.False(Find("Croco/ARPallet").GetComponent<BoxCollider>().enabled);
		Run("lost Bear");
		Assert.All(Find("BearTarget").GetComponentsInChildren<Renderer>(true), r => Assert.False(r.enabled));
		Assert.All(Find("BearTarget").GetComponentsInChildren<Collider>(true), c => Assert.False(c.enabled));

		Run("found Word");
		// The Word group also switches its WireframeBehaviour together with the renderer.
		Assert.True(Find("Letters").GetComponent<Renderer>().enabled && Find("Letters").GetComponent<WireframeBehaviour>().enabled);
		Run("lost Word");
		Assert.False(Find("Letters").GetComponent<Renderer>().enabled || Find("Letters").GetComponent<WireframeBehaviour>().enabled);
	}

	[Fact]
	public void DetectedShowsTooAndAnyOtherStatusHides()
	{
		// ReportStatus is called directly here instead of through a command. DETECTED shows the
		// group just as a found target does, and NOT_FOUND hides it.
		Find("Word").GetComponent<TrackableBehaviour>().ReportStatus(TrackableBehaviour.Status.DETECTED);
		Assert.True(Find("Letters").GetComponent<Renderer>().enabled);
		Find("Word").GetComponent<TrackableBehaviour>().ReportStatus(TrackableBehaviour.Status.NOT_FOUND);
		Assert.False(Find("Letters").GetComponent<Renderer>().enabled);
	}
}

public class BoxTests : SceneTest
{
	[Fact]
	public void TappingThePalletOpensTheBoxWallByWallThenTheAnimalAppears()
	{
		Run("found Croco", "tap Croco/ARPallet");
		Assert.Equal(1, Sound("Croco/ARPallet"));
		Assert.True(Active("Croco/DoorLeft"));
		Assert.True(Active("Croco/ARTrigger"));
		double now = 0;
		// Each pair gives the seconds after the tap when a part appears. The loop waits until 0.1
		// s before that moment and checks the part is still hidden, then waits 0.1 s more. For
		// example, with now = 1.0 the DoorRight step waits 2.0 - 1.0 - 0.1 = 0.9 s, then 0.1 s.
		foreach (var (seconds, part) in new[] { (1.0, "DoorTop"), (2.0, "DoorRight"), (3.0, "DoorFront"), (4.0, "DoorBack"), (5.9, "CrocoBase") }) {
			Run("wait " + (seconds - now - 0.1));
			Assert.False(Active("Croco/" + part));
			Run("wait 0.1");
			Assert.True(Active("Croco/" + part));
			now = seconds;
		}
		// At 5.9 s the trigger is gone and the animal starts on its Scale clip.
		Assert.False(Active("Croco/ARTrigger"));
		Assert.True(Active("Croco/Croco"));
		Assert.Equal("Scale_Croco", Clip("Croco/Croco"));
		// Scale lasts 3.5 s: at 9.4 s it still plays and at 9.5 s Attack begins. At 11.1 s the
		// hints are still hidden, and at 11.2 s Idle runs and all four hint objects show.
		Run("wait 3.4");
		Assert.Equal("Scale_Croco", Clip("Croco/Croco"));
		Run("wait 0.1");
		Assert.Equal("Attack_Croco", Clip("Croco/Croco"));
		Run("wait 1.6");
		Assert.False(Active("Croco/PinchButton"));
		Run("wait 0.1");
		Assert.Equal("Idle_Croco", Clip("Croco/Croco"));
		Assert.True(new[] { "PinchButton", "RotateButton", "OkButton", "DarkScreen" }.All(b => Active("Croco/" + b)));
	}

	[Fact]
	public void ThePalletCannotBeTappedTwice()
	{
		// The second tap comes 0.5 s later, yet the collider stays disabled and the sound count
		// stays at 1.
		Run("found Bear", "tap Bear/ARPallet", "wait 0.5", "tap Bear/ARPallet");
		Assert.False(Find("Bear/ARPallet").GetComponent<BoxCollider>().enabled);
		Assert.Equal(1, Sound("Bear/ARPallet"));
	}

	[Fact]
	public void TheLionessStartButtonBuildsTheSameBox()
	{
		// The start button runs the same schedule as a pallet tap: DoorLeft at once, DoorBack by 4
		// s, and the animal at 5.9 s, not yet at 5.8 s.
		Run("found Lioness", "tap Lioness/LionessStart");
		Assert.Equal(1, Sound("Lioness/LionessStart"));
		Assert.True(Active("Lioness/DoorLeft"));
		Run("wait 4");
		Assert.True(Active("Lioness/DoorBack"));
		Assert.False(Active("Lioness/ARTrigger"));
		Run("wait 1.8");
		Assert.False(Active("Lioness/Lioness"));
		Run("wait 0.1");
		Assert.True(Active("Lioness/Lioness") && Active("Lioness/LionessBase"));
	}
}

public class AnimalTests : SceneTest
{
	[Fact]
	public void TappingTheAnimalPlaysItsClipThenIdle()
	{
		// Waiting 10 s lets the box finish, so the tap lands on the idle animal.
		Run("found Bear", "tap Bear/ARPallet", "wait 10", "tap Bear/Bear");
		Assert.Equal("Angry_Bear", Clip("Bear/Bear"));
		Assert.Equal(1, Sound("Bear/Bear"));
		// Zero frames are counted since the touch here, while the mood buttons below pass one.
		ClipThenIdle("Bear/Bear", "Angry_Bear", "Idle_Bear", 2.167, 0);
	}

	[Fact]
	public void ATapOnEmptyScreenPicksNothing()
	{
		Run("found Bear", "tap Bear/ARPallet", "wait 10");
		// Device.Point gives the bear's screen position. Moving 70 px sideways misses it, so a
		// full touch there leaves Idle and plays no sound.
		Vector3 beside = Device.Point(Find("Bear/Bear"));
		beside.x += 70;
		Device.Frame(Finger(beside, TouchPhase.Began));
		Device.Frame(Finger(beside, TouchPhase.Ended));
		Assert.Equal("Idle_Bear", Clip("Bear/Bear"));
		Assert.Equal(0, Sound("Bear/Bear"));
	}
}

public class MoodButtonTests : SceneTest
{
	[Fact]
	public void AngryCoolAndAttackPlayTheirClipThenIdle()
	{
		// Each tuple holds the button, the clip it should start and that clip's length in seconds.
		foreach (var (button, clip, seconds) in new[] { ("Angry_Hi", "Angry_Hippo", 4.833), ("Cool_Hi", "Cool_Hippo", 1.6), ("Attack_Hi", "Attack_Hippo", 2.0) }) {
			Run("tap Hippo/" + button);
			Assert.Equal(clip, Clip("Hippo/Hippo"));
			Assert.Equal(1, Sound("Hippo/" + button));
			// The button answers on the tap's first frame, one frame before the tap command ends.
			ClipThenIdle("Hippo/Hippo", clip, "Idle_Hippo", seconds, 1);
		}
	}

	[Fact]
	public void DisableTouchesMakesAButtonIgnoreTaps()
	{
		// Setting the public disableTouches field before the tap means no clip is started and no
		// sound is played.
		Find("Wolf/Attack_W").GetComponent<Attack_Wolf>().disableTouches = true;
		Run("tap Wolf/Attack_W");
		Assert.Null(Clip("Wolf/Wolf"));
		Assert.Equal(0, Sound("Wolf/Attack_W"));
	}

	[Fact]
	public void AnOlderLionessButtonPlaysItsClipThenIdle()
	{
		// This button's clip names put the animal first: "Lioness_Cool" and "Lioness_Idle".
		Run("tap Lioness/Cool_L_Old");
		ClipThenIdle("Lioness/Lioness", "Lioness_Cool", "Lioness_Idle", 2.5, 1);
	}

	[Fact]
	public void AButtonAnswersOnlyATouchThatBeginsOnIt()
	{
		// The touch begins 48 px beside the button and then moves onto it. Moved and Stationary
		// frames on the button don't count; only a new Began does.
		Vector3 button = Device.Point(Find("Elephant/Angry_E")), beside = button;
		beside.x += 48;
		Device.Frame(Finger(beside, TouchPhase.Began));
		Device.Frame(Finger(button, TouchPhase.Moved));
		Device.Frame(Finger(button, TouchPhase.Stationary));
		Assert.Null(Clip("Elephant/Elephant"));
		Device.Frame(Finger(button, TouchPhase.Began));
		Assert.Equal("Angry_Elephant", Clip("Elephant/Elephant"));
	}
}

public class ScreenshotTests : SceneTest
{
	[Fact]
	public void TheButtonsHideWhileANewShotIsSavedAndShowAgain()
	{
		// Pointing the folder at a fresh random temp directory means the only file found is this
		// test's shot.
		ScreenshotManager.Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		string[] buttons = { "Camera_E", "Angry_E", "Cool_E", "AboutME_E", "SpellMe_E", "Attack_E", "ZooMode_E" };
		// On the touch's frame all seven buttons are hidden and the camera sound plays, before
		// anything is saved.
		Device.Frame(Finger(Device.Point(Find("Elephant/Camera_E")), TouchPhase.Began));
		Assert.All(buttons, b => Assert.False(Find("Elephant/" + b).GetComponent<GUITexture>().enabled));
		Assert.Equal(1, Sound("Elephant/Camera_E"));
		// The shot is written on the next frame, under a "MyWildAnimals" subfolder.
		Device.Frame();
		string[] shots = Directory.GetFiles(Path.Combine(ScreenshotManager.Folder, "MyWildAnimals"));
		Assert.Single(shots);
		// The first four bytes are the PNG file signature.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(shots[0]).Take(4));
		Assert.All(buttons, b => Assert.False(Find("Elephant/" + b).GetComponent<GUITexture>().enabled));
		// The buttons are still hidden right after the save and come back within 0.067 s.
		Run("wait 0.067");
		Assert.All(buttons, b => Assert.True(Find("Elephant/" + b).GetComponent<GUITexture>().enabled));
	}
}

public class PinchTests : SceneTest
{
	[Fact]
	public void TheRhinoGrowsAndShrinksWithinItsBounds()
	{
		Run("found Rhino", "tap Rhino/ARPallet", "wait 10", "pinch Rhino/Rhino 75");
		// Scale is 1 + pinch / 30 / 15, so 75 gives 1 + 75 / 450 ≈ 1.167, and after -30 the net 45
		// gives 1.1.
		Assert.Equal(1 + 75f / 30 / 15, Find("Rhino/Rhino").transform.localScale.x, 3);
		Run("pinch Rhino/Rhino -30");
		Assert.Equal(1 + 45f / 30 / 15, Find("Rhino/Rhino").transform.localScale.x, 3);
		// Without a bound, 20 pinches of 600 would reach 1 + 12000 / 450 ≈ 27.7. The scale must
		// instead end between 2.5 and 3.
		for (int i = 0; i < 20; i++) Run("pinch Rhino/Rhino 600");
		Assert.InRange(Find("Rhino/Rhino").transform.localScale.x, 2.5f, 3f);
		for (int i = 0; i < 20; i++) Run("pinch Rhino/Rhino -600");
		Assert.InRange(Find("Rhino/Rhino").transform.localScale.x, 0.34f, 0.7f);
	}

	[Fact]
	public void TheLionessResizesOnlyWhenThePinchStartsOnHer()
	{
		// A pinch that starts on the pallet leaves the lioness at scale 1.
		Run("found Lioness", "tap Lioness/ARPallet", "wait 9", "pinch Lioness/ARPallet 30");
		Assert.Equal(1f, Find("Lioness/Lioness").transform.localScale.x, 3);
		// For the lioness, a pinch of 30 adds 1 (1 → 2) and -15 takes 0.5 (2 → 1.5) on every axis.
		// Checking x, y and z across the steps shows the scale stays uniform.
		Run("pinch Lioness/Lioness 30");
		Assert.Equal(2f, Find("Lioness/Lioness").transform.localScale.y, 3);
		Run("pinch Lioness/Lioness -15");
		Assert.Equal(1.5f, Find("Lioness/Lioness").transform.localScale.z, 3);
		// Unbounded, -60 would take the scale to -0.5, but it stays within 0.34 to 1.5.
		Run("pinch Lioness/Lioness -60");
		Assert.InRange(Find("Lioness/Lioness").transform.localScale.x, 0.34f, 1.5f);
	}
}

public class RotateTests : SceneTest
{
	[Fact]
	public void AOneFingerDragTurnsTheModelAroundY()
	{
		// A 300 px drag turns the model 0.02 degrees about Y, and -150 takes back half of that.
		Run("found Hippo", "tap Hippo/ARPallet", "wait 14", "drag Hippo/Hippo 300");
		Assert.Equal(0.02f, Find("Hippo/Hippo").transform.rotation.eulerAngles.y, 4);
		Run("drag Hippo/Hippo -150");
		Assert.Equal(0.01f, Find("Hippo/Hippo").transform.rotation.eulerAngles.y, 4);
		Vector3 at = Device.Point(Find("Hippo/Hippo"));
		Touch first = Finger(at, TouchPhase.Moved), second = Finger(at, TouchPhase.Moved);
		first.deltaPosition = second.deltaPosition = new Vector2(0, 300);
		// Two fingers moving together don't rotate the model; the angle stays at 0.01.
		Device.Frame(first, second);
		Assert.Equal(0.01f, Find("Hippo/Hippo").transform.rotation.eulerAngles.y, 4);
	}

	[Fact]
	public void RotateWithNoTargetLogsThingIsNull()
	{
		// With the target cleared, a drag writes "Thing is null", which Logged captures from
		// Console.Out.
		Find("Lioness/Lioness").GetComponent<Rotate>().someThing = null;
		Run("found Lioness", "tap Lioness/ARPallet", "wait 7");
		Assert.Contains("Thing is null", Logged(() => Run("drag Lioness/Lioness 300")));
	}
}

public class PanelTests : SceneTest
{
	[Fact]
	public void AboutMeAndSpellMeHideEachOther()
	{
		// Both panels start hidden, and opening either one closes the other.
		Assert.False(Active("Rhino/AboutMe_Rhino_UI") || Active("Rhino/SpellRhino"));
		Run("tap Rhino/AboutME_R");
		Assert.True(Active("Rhino/AboutMe_Rhino_UI"));
		Run("tap Rhino/SpellMe_R");
		Assert.True(Active("Rhino/SpellRhino"));
		Assert.False(Active("Rhino/AboutMe_Rhino_UI"));
		Run("tap Rhino/AboutME_R");
		Assert.False(Active("Rhino/SpellRhino"));
	}

	[Fact]
	public void TheCloseButtonsCloseTheLionessPanels()
	{
		Run("tap Lioness/AboutME_L", "tap Lioness/CloseAboutMe");
		Assert.False(Active("Lioness/AboutMe_Lioness_UI"));
		Run("tap Lioness/SpellMe_L");
		Assert.True(Active("Lioness/SpellMe_Lion"));
		Run("tap Lioness/CloseSpellMe");
		Assert.False(Active("Lioness/SpellMe_Lion"));
	}
}

public class OkAndResetTests : SceneTest
{
	[Fact]
	public void OkHidesTheHintsItselfAndTheDarkScreen()
	{
		// Waiting 15 s lets the elephant's intro finish, so the OK button is showing.
		Run("found Elephant", "tap Elephant/ARPallet", "wait 15");
		Assert.True(Active("Elephant/OkButton"));
		Run("tap Elephant/OkButton");
		Assert.False(new[] { "PinchButton", "RotateButton", "OkButton", "DarkScreen" }.Any(b => Active("Elephant/" + b)));
	}

	[Fact]
	public void ResetRebuildsTheSceneInItsStartState()
	{
		Run("found Bear", "tap Bear/ARPallet", "wait 10");
		// The reference is kept so the test can check that Reset destroys this object. Unity's
		// bool conversion reports a destroyed object as false.
		GameObject bear = Find("Bear/Bear");
		Run("tap Reset");
		Assert.True(!bear);
		Assert.False(Active("Bear/Bear") || Active("Bear/DoorLeft") || Active("Bear/PinchButton"));
		Assert.True(Active("Bear/ARTrigger"));
		// After Reset the box can be built again from the start.
		Run("found Bear", "tap Bear/ARPallet");
		Assert.True(Active("Bear/DoorLeft"));
	}
}

public class LayoutTests : SceneTest
{
	[Fact]
	public void GuiButtonScaleScalesAButtonByTheScreenRatio()
	{
		// Expected y scale is 0.03 * 1280 / 720 ≈ 0.0533. A touch 18 px above the button's centre
		// still lands on the scaled button.
		Assert.Equal(0.03f * 1280 / 720, Find("Bear/Cool_B").transform.localScale.y, 4);
		Vector3 nearEdge = Device.Point(Find("Bear/Cool_B"));
		nearEdge.y += 18;
		Device.Frame(Finger(nearEdge, TouchPhase.Began));
		Assert.Equal("Cool_Bear", Clip("Bear/Bear"));
	}

	[Fact]
	public void TheBoardsArePinnedToTheBottomCorners()
	{
		Camera camera = Find("Main Camera").camera;
		Vector3 left = camera.WorldToScreenPoint(Find("BoardLeft").transform.position);
		Vector3 right = camera.WorldToScreenPoint(Find("BoardRight").transform.position);
		// Projected through the main camera, the boards sit at the bottom corners, x = 0 and x =
		// 1280, at depth 8.
		Assert.Equal(new[] { 0f, 0f, 8f }, new[] { left.x, left.y, left.z }, new Close());
		Assert.Equal(new[] { 1280f, 0f, 8f }, new[] { right.x, right.y, right.z }, new Close());
	}

	/// <summary>
	/// Compares floats within 0.01. GetHashCode returns 0 for every value, so no two values are
	/// split apart by hash and Equals alone decides.
	/// </summary>
	class Close : System.Collections.Generic.IEqualityComparer<float>
	{
		public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.01f; }
		public int GetHashCode(float f) { return 0; }
	}
}

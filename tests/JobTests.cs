/*
 * xUnit tests that drive the game through its text host. GameTest resets Engine, captures console
 * output and starts Program. Each test then feeds lines such as click, press, drag, key, hit and
 * wait through Program.Do and checks scene objects, GameManager fields, saved PlayerPrefs and the
 * captured output. Engine and Console are static and every test's constructor resets them, so
 * parallel test runs are switched off for the assembly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example host in the main menu; lines are played as a player types them.</summary>
public abstract class GameTest
{
	/// <summary>
	/// Collects everything written to Console after construction, so tests can search it for logged
	/// events and opened URLs.
	/// </summary>
	protected readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Console is redirected before Program.Start, so the main menu's first log lines already land
	/// in output when a test begins.
	/// </summary>
	protected GameTest()
	{
		Engine.Reset();
		Console.SetOut(output);
		Program.Start();
	}

	protected static GameManager Manager { get { return Singleton<GameManager>.Instance; } }
	/// <summary>
	/// Throws NullReferenceException if no object carries the vehicle tag, since Find gives null.
	/// </summary>
	protected static Vector3 Car { get { return GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE).transform.position; } }

	/// <summary>
	/// Program.Do returns null on success and an error message otherwise, so a line that cannot be
	/// played fails the test at that line.
	/// </summary>
	protected static void Play(params string[] lines)
	{
		foreach (string line in lines)
			Assert.Null(Program.Do(line));
	}

	/// <summary>
	/// Goes from the title screen through level 1 (Play1), the given vehicle and the intro, leaving
	/// the car ready to drive.
	/// </summary>
	protected static void Drive(int vehicle = 0)
	{
		Play("click TapHere", "click Play1", "click Vehicle" + vehicle, "click Next", "click IntroClose");
	}

	/// <summary>
	/// Unlike Drive, this jumps straight to a level through GameManager without passing the menus,
	/// so the game must already be running.
	/// </summary>
	protected static void Load(int level)
	{
		Manager.LoadLevel(level);
		Play("wait 0.02", "click IntroClose");
	}

	/// <summary>
	/// Matches the exact name, so cloned windows must be looked up with the "(Clone)" suffix that
	/// Instantiate appends.
	/// </summary>
	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// Throws if the object is missing or has no UILabel.
	/// </summary>
	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}
}

public class JobTests : GameTest
{
	[Fact]
	public void Accelerate_HoldsHalfASecondAfterReleaseAndMovesTheCar()
	{
		Drive();
		// Acceleration outlasts the release: it is still on 0.4 s afterward and off by 0.6 s, so
		// the hold ends somewhere in between.
		Play("press Accelerator", "wait 1", "release Accelerator", "wait 0.4");
		Assert.True(Manager.accelerating);
		Assert.True(Car.z > 3);
		Play("wait 0.2");
		Assert.False(Manager.accelerating);
	}

	[Fact]
	public void AutoAccelerate_TogglesForcingTheFlag()
	{
		Drive();
		Play("click AutoAccelerate", "wait 1");
		Assert.True(Manager.accelerating);
		Assert.True(Car.z > 2);
		// Clearing the flag by hand after toggling off shows that auto-accelerate no longer sets
		// it again during the next 0.1 s.
		Play("click AutoAccelerate");
		Manager.accelerating = false;
		Play("wait 0.1");
		Assert.False(Manager.accelerating);
	}

	[Fact]
	public void Brake_CancelsAccelerationAndStopsTheCar()
	{
		Drive();
		Play("press Accelerator", "wait 1", "release Accelerator", "press Brake");
		Assert.False(Manager.accelerating);
		Play("wait 0.5");
		float stopped = Car.z;
		// With Brake still held, 0.5 s on the accelerator must not move the car at all.
		Play("press Accelerator", "wait 0.5");
		Assert.Equal(stopped, Car.z);
		Play("release Brake", "wait 0.5");
		Assert.True(Car.z > stopped);
	}

	[Fact]
	public void Steer_TurnsWheelAndCarThenReturnsToCentre()
	{
		Drive();
		// An accumulated 400 degrees shows as 40 degrees of local z on the wheel, a tenth of it,
		// and steering this way moves the car toward negative x.
		Play("drag Wheel 1500 100", "press Accelerator", "wait 1");
		Assert.Equal(400, Manager.acumWheelRotation, 3);
		Assert.Equal(40, GameObject.Find("Wheel").transform.localRotation.eulerAngles.z, 2);
		Assert.True(Car.x < -0.1f);
		Play("release Wheel", "wait 0.2");
		float z = GameObject.Find("Wheel").transform.localRotation.eulerAngles.z;
		// A mid-return angle strictly between 0 and 40 means the wheel turns back, rather than
		// wrapping past 0 to near 360.
		Assert.True(z > 0 && z < 40, "wheel turns back the way it came: " + z);
		Play("wait 0.4");
		Assert.Equal(0, Manager.acumWheelRotation);
		// This compares the sine rather than the angle, because a centred wheel may read 0 or 360
		// from eulerAngles.
		Assert.Equal(0, Math.Sin(GameObject.Find("Wheel").transform.localRotation.eulerAngles.z * Math.PI / 180), 3);
	}

	[Fact]
	public void Gears_ToggleOnReleaseAndReverseTheCar()
	{
		Drive();
		Assert.True(Shown("GearForward") && !Shown("GearReverse"));
		// Pressing alone leaves the gear at 0, and the toggle happens on release.
		Play("press Gearbox");
		Assert.Equal(0, Manager.currentGear);
		Play("release Gearbox");
		Assert.Equal(1, Manager.currentGear);
		Assert.True(!Shown("GearForward") && Shown("GearReverse"));
		Play("press Accelerator", "wait 1");
		Assert.True(Car.z < -1);
		// ShiftForward and ShiftReverse set the gear directly instead of toggling it.
		Play("click ShiftForward");
		Assert.Equal(0, Manager.currentGear);
		Play("click ShiftReverse");
		Assert.Equal(1, Manager.currentGear);
	}

	[Fact]
	public void CameraModes_CycleAndStoredModeAppliesAtStart()
	{
		Drive();
		Transform camera = Camera.mainCamera.transform;
		Transform car = GameObject.Find("PoliceCar0").transform;
		// In the first mode the camera is unparented, and SmoothFollow aims at the car's Target0.
		Assert.Null(camera.parent);
		Assert.Equal(GameObject.Find("Target0").transform, camera.GetComponent<SmoothFollow>().target);
		Play("click SwitchCamera");
		// The next two modes parent the camera to the car at Mount2_0 and then Mount3_0, and a
		// third click returns to following.
		Assert.Equal(car, camera.parent);
		Assert.Equal(GameObject.Find("Mount2_0").transform.position, camera.position);
		Play("click SwitchCamera");
		Assert.Equal(GameObject.Find("Mount3_0").transform.position, camera.position);
		Play("click SwitchCamera");
		Assert.Null(camera.parent);
		// A fourth click selects the mounted mode again, and the reloaded level must start in it,
		// so the mode carries across loads.
		Play("click SwitchCamera");
		Load(1);
		Assert.Equal(GameObject.Find("PoliceCar0").transform, Camera.mainCamera.transform.parent);
		Assert.Null(Camera.mainCamera.GetComponent<SmoothFollow>().target);
	}

	[Fact]
	public void MainMenu_LogsAndTapOpensSelection()
	{
		// This line is already in output from Program.Start in the constructor, before any line is
		// played.
		Assert.Contains("LogScreen Main Menu", output.ToString());
		Play("click TapHere");
		Assert.True(Shown("WindowLevelSelection(Clone)"));
		Assert.False(Shown("WindowMainMenu"));
	}

	[Fact]
	public void LevelSelection_LockedLevelIgnoresTapOpenLevelGoesOn()
	{
		Play("click TapHere");
		Assert.True(!Shown("Lock1") && Shown("Lock2"));
		// Tapping the locked level 2 changes nothing: the selection window stays and the menu
		// camera keeps rotating.
		Play("click Play2");
		Assert.True(Shown("WindowLevelSelection(Clone)"));
		Assert.True(RotateCam.Instance.roteme);
		Play("click Play1");
		Assert.False(RotateCam.Instance.roteme);
		Assert.True(Shown("WindowVehicleSelection(Clone)"));
		Assert.False(Shown("WindowLevelSelection(Clone)"));
		Assert.Equal(1, Manager.currentLevelIndex);
	}

	[Fact]
	public void Navigator_LoadsItsLevel()
	{
		// The button is added while no scene is loading, so AddComponent wakes it at once and it
		// can be clicked.
		new GameObject("GoTo3").AddComponent<ButtonNavigator>().levelNumber = 3;
		Play("click GoTo3");
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.Equal(3, Manager.currentLevelIndex);
	}

	[Fact]
	public void VehicleSelection_OnlyChosenCarWithArrowAndWheels()
	{
		Drive(2);
		Assert.True(Shown("PoliceCar2"));
		Assert.False(Shown("PoliceCar0") || Shown("PoliceCar1") || Shown("PoliceCar3"));
		Assert.Equal(GameObject.Find("PoliceCar2").transform, GameObject.Find("Arrow").transform.parent);
		GameObject wheel = GameObject.Find("WheelFRPoliceCar2");
		// Vehicle index 2 uses the assets numbered 3, car3meshFR and materialFR3.
		Assert.Equal("car3meshFR", wheel.GetComponent<MeshFilter>().mesh.name);
		Assert.Equal("materialFR3", wheel.renderer.materials[0].name);
		Assert.Equal(0.0215859f, wheel.transform.localScale.x);
	}

	[Fact]
	public void RetryAndNextLevel_LoadTheCurrentLevel_FromLevel20BackToMenu()
	{
		Drive();
		// Waiting 181 s runs past the 180 s level time and opens the failure window that offers
		// Retry.
		Play("wait 181", "click Retry", "wait 0.02");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(Shown("WindowFailure(Clone)"));
		Assert.Equal("Remaining Time: 180", Text("timeOut"));
		Load(20);
		// From level 20, NextLevel leads to MainMenu instead of a further level.
		Play("hit Thief", "click NextLevel", "wait 0.02");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BackKey_OpensPreCloseAndTheClosingPressDoesNotReopen()
	{
		Drive();
		// The pre-close window pauses the game by setting timeScale to 0.
		Play("key escape");
		Assert.True(Shown("WindowPreClose(Clone)"));
		Assert.Equal(0, Time.timeScale);
		// The second escape closes the window, and it is still closed after 0.1 s, so that same
		// press did not reopen it.
		Play("key escape", "wait 0.1");
		Assert.False(Shown("WindowPreClose(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Play("key escape", "click No");
		Assert.False(Shown("WindowPreClose(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Play("key escape", "click Rate");
		Assert.Contains("OpenURL market://", output.ToString());
	}

	[Fact]
	public void Sound_TapTogglesMutesAndSaves()
	{
		// The siren sits on the GameManager object and starts looping and unmuted.
		AudioSource siren = GameObject.Find("GameManager").GetComponent<AudioSource>();
		Assert.True(Shown("SoundOn") && !Shown("SoundOff"));
		Assert.True(siren.isPlaying && siren.loop && !siren.mute);
		Assert.Equal("siren", siren.clip.name);
		// One tap mutes the siren, zeroes both volume settings and saves soundOn as 0.
		Play("click Sound");
		Assert.True(!Shown("SoundOn") && Shown("SoundOff"));
		Assert.True(siren.mute);
		Assert.Equal(0, Manager.soundVolume);
		Assert.Equal(0, NGUITools.soundVolume);
		Assert.Equal(0, PlayerPrefs.GetInt("soundOn", 1));
		// After a return to the menu, the rebuilt sound button and the siren still reflect the
		// muted state.
		Manager.BackToMenu();
		Play("wait 0.04");
		Assert.True(Shown("SoundOff") && siren.mute);
		Assert.Equal(0, siren.volume);
	}

	[Fact]
	public void RateMe_AfterWinOnLevel13_ConfirmsThenOpensStore()
	{
		Load(13);
		// Winning level 13 shows the popup and records rateMeShown at once, before any answer is
		// given.
		Play("hit Thief");
		Assert.True(Shown("PopupRateMe(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("rateMeShown", 0));
		// The first Yes only switches to the second text; the second Yes logs, opens the store and
		// closes the popup.
		Play("click RateYes");
		Assert.True(!Shown("RateText1") && Shown("RateText2") && Shown("PopupRateMe(Clone)"));
		Play("click RateYes");
		Assert.Contains("Rate Screen: Yes", output.ToString());
		Assert.Contains("OpenURL market://", output.ToString());
		Assert.False(Shown("PopupRateMe(Clone)"));
	}

	[Fact]
	public void OpenLink_OpensItsAddress()
	{
		Play("click MoreGames");
		Assert.Contains("OpenURL https://example.com/more-games", output.ToString());
	}

	[Fact]
	public void Windows_SitUnderUIRootAtOriginWithBannerWhileOpen()
	{
		Play("click TapHere");
		Transform window = GameObject.Find("WindowLevelSelection(Clone)").transform;
		// Opened windows are parented to the object tagged UIROOT and placed at the world origin
		// with unit scale.
		Assert.Equal(GameObject.FindGameObjectWithTag("UIROOT").transform, window.parent);
		Assert.Equal(Vector3.zero, window.position);
		Assert.Equal(1, window.localScale.x);
		// showBanner must be the last line written when the selection window opens.
		Assert.EndsWith("showBanner", output.ToString().Trim());
		Play("click Play1");
		Assert.Contains("hideBanner", output.ToString());
	}

	[Fact]
	public void IntroWindow_HidesControlsUntilClosed()
	{
		Play("click TapHere", "click Play1", "click Next");
		Assert.False(Manager.isGameReady);
		// This is called directly rather than through Play, because the absent control makes
		// Program.Do return an error message.
		Assert.Equal("not in the scene: Accelerator", Program.Do("press Accelerator"));
		Play("click IntroClose");
		Assert.True(Manager.isGameReady);
		Assert.True(Shown("Accelerator"));
	}

	[Fact]
	public void LevelClock_ShowsMinutesAndSeconds_ZeroBelowZero()
	{
		Drive();
		Assert.Equal("02:59", Text("Timer"));
		// The clock truncates to whole seconds: 125.5 s minus the 0.02 s wait is 125.48 s, shown
		// as 02:05, and 0.6 s later 124.88 s shows as 02:04.
		Manager.SetCurrentTime(125.5f);
		Play("wait 0.02");
		Assert.Equal("02:05", Text("Timer"));
		Play("wait 0.6");
		Assert.Equal("02:04", Text("Timer"));
		// A time pushed below zero by the 0.1 s wait shows 00:00 rather than a negative value.
		Manager.SetCurrentTime(0.01f);
		Play("wait 0.1");
		Assert.Equal("00:00", Text("Timer"));
	}

	[Fact]
	public void TimeOut_AtZeroFreezesCarAndOpensFailureOnceUntilReset()
	{
		Drive();
		Play("wait 10");
		// The timeOut label shows whole remaining seconds, so 180 minus 10 gives 170.
		Assert.Equal("Remaining Time: 170", Text("timeOut"));
		// Together with the earlier wait this makes 181 s, past the limit, and holding the
		// accelerator for another second checks that the car stays frozen.
		Play("wait 171", "press Accelerator", "wait 1");
		// Exactly one failure window must exist, although frames keep running after the time has
		// run out.
		Assert.Single(Object.FindObjectsOfType(typeof(WindowFailure)));
		Assert.Equal(0, Car.z);
		Assert.Contains("ResetMainBanners", output.ToString());
		// Reset ends the time-out: the car drives again and the label restarts, reading 179 after
		// one second.
		GameObject.Find("timeOut").GetComponent<TimeOut>().Reset();
		Play("wait 1");
		Assert.True(Car.z > 0);
		Assert.Equal("Remaining Time: 179", Text("timeOut"));
	}

	[Fact]
	public void Victory_UnlocksSavesThenRefillsAndCloses()
	{
		Drive();
		// Winning level 1 unlocks level 2, both in PlayerInfo and in PlayerPrefs.
		Play("press Accelerator", "wait 10", "hit Thief");
		float caught = Car.z;
		Assert.True(Shown("WindowVictory(Clone)"));
		Assert.Equal(2, PlayerInfo.currentUnlockedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("currentUnlockedLevel", 1));
		Assert.Contains("showInterstitial", output.ToString());
		// At 4.1 s after the win the car is still held, the clock is refilled to 180 and the
		// window still shows; by 4.6 s the window has closed and play is back in the action phase.
		Play("wait 4.1");
		Assert.Equal(caught, Car.z);
		Assert.Equal("Remaining Time: 180", Text("timeOut"));
		Assert.True(Shown("WindowVictory(Clone)"));
		Play("wait 0.5");
		Assert.False(Shown("WindowVictory(Clone)"));
		Assert.Equal(Manager.gameStates.actionPhase, Manager.stateManager.GetCurrentState());
	}

	[Fact]
	public void Tips_ShowOnLevels2And3AndClearOnTheirAction()
	{
		Load(2);
		// Level 2's tip is cleared by shifting into reverse, and level 3's by switching the
		// camera.
		Assert.Equal("Tip: Tap the gearbox to switch to reverse!", Text("Tip"));
		Play("click ShiftReverse");
		Assert.Equal("", Text("Tip"));
		Load(3);
		Assert.Equal("Tip: Tap the camera to switch camera modes!", Text("Tip"));
		Play("click SwitchCamera");
		Assert.Equal("", Text("Tip"));
	}

	[Fact]
	public void MenuCamera_OrbitsWideningThenReturnsNarrowing()
	{
		Transform camera = RotateCam.Instance.transform;
		// Half a second of the menu orbit widens the field of view to at least 80 and moves the
		// camera off its rest point (0, 2, -8).
		Play("wait 0.5");
		Assert.True(RotateCam.Instance.thisCam.fieldOfView >= 80);
		Assert.NotEqual(new Vector3(0, 2, -8), camera.position);
		// Leaving the level selection brings the camera back to (0, 2, -8) within 0.3 s, with a
		// field of view between 55 and 60, now aimed at SelectPosition.
		Play("click TapHere", "click Play1", "wait 0.3");
		Assert.Equal(new Vector3(0, 2, -8), camera.position);
		Assert.InRange(RotateCam.Instance.thisCam.fieldOfView, 55, 60);
		Assert.Equal(GameObject.Find("SelectPosition").transform.position, RotateCam.Instance.target.position);
	}

	[Fact]
	public void ThiefArrow_FacesTheThief()
	{
		Drive();
		GameObject.Find("Thief").transform.position = new Vector3(60, 0, 0);
		Play("wait 0.02");
		// With the thief placed along positive x, the arrow's forward axis must have an x
		// component near 1 after one frame, which means it points along +x.
		Vector3 forward = GameObject.Find("Arrow").transform.rotation * new Vector3(0, 0, 1);
		Assert.Equal(1, forward.x, 3);
	}
}

/*
 * More xUnit tests on the same GameTest harness, checking limits and persistence. They cover the
 * steering cap and when the wheel recentres, the one-time level-13 rating popup, and the cap on
 * unlocked levels. They also cover saved progress surviving a destroyed GameManager and the wheel
 * meshes, scales and pivots that Scenes.Car builds for each vehicle index.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RuleTests : GameTest
{
	[Fact]
	public void Steering_StopsShortOf720EitherWayAndReturnsOnlyWhileDriving()
	{
		Drive();
		// A drag of 2800 is cut to 700, short of 720, and further drag the same way adds nothing;
		// the same limit holds at -700.
		Play("drag Wheel 2800 0");
		Assert.Equal(700, Manager.acumWheelRotation, 3);
		Play("drag Wheel 100 0");
		Assert.Equal(700, Manager.acumWheelRotation, 3);
		Play("drag Wheel -5600 0", "drag Wheel -5000 0");
		Assert.Equal(-700, Manager.acumWheelRotation, 3);
		// After the catch, releasing the wheel does not recentre it during the victory pause; by
		// 5.5 s in total play has resumed and the wheel is back at 0.
		Play("hit Thief", "release Wheel", "wait 1");
		Assert.Equal(-700, Manager.acumWheelRotation, 3);
		Play("wait 4.5");
		Assert.Equal(0, Manager.acumWheelRotation);
	}

	[Fact]
	public void RatePopUp_OnlyAtLevel13AndOnlyOnce_ClosingLogsNo()
	{
		Load(12);
		Play("hit Thief");
		Assert.False(Shown("PopupRateMe(Clone)"));
		Load(13);
		// On level 13, RateNo closes the popup and logs the answer, and the next win on level 13
		// shows nothing because the popup was already shown.
		Play("hit Thief", "click RateNo");
		Assert.Contains("Rate Screen: No", output.ToString());
		Assert.False(Shown("PopupRateMe(Clone)"));
		Load(13);
		Play("hit Thief");
		Assert.False(Shown("PopupRateMe(Clone)"));
	}

	[Fact]
	public void Victory_UnlockIsCappedAtTheLevelCountAndNeverLowered()
	{
		// Winning level 20 unlocks up to LEVEL_COUNT, and a later win on level 3 leaves that value
		// rather than lowering it.
		Load(20);
		Play("hit Thief");
		Assert.Equal(Constants.LEVEL_COUNT, PlayerInfo.currentUnlockedLevel);
		Load(3);
		Play("hit Thief");
		Assert.Equal(Constants.LEVEL_COUNT, PlayerInfo.currentUnlockedLevel);
	}

	[Fact]
	public void SavedProgress_IsReadBackByANewGameManager()
	{
		// After the GameManager is destroyed, the level selection reached next reads the saved
		// value: level 2 shows no lock and PlayerInfo reads 2.
		PlayerPrefs.SetInt("currentUnlockedLevel", 2);
		Manager.BackToMenu();
		Object.Destroy(GameObject.Find("GameManager"));
		Play("wait 0.04", "click TapHere");
		Assert.False(Shown("Lock2"));
		Assert.Equal(2, PlayerInfo.currentUnlockedLevel);
	}

	/// <summary>
	/// Index -2 uses car2mesh with unit scale and moves the rear-right pivot to x = 0.801; index 3
	/// uses car4mesh with scale 0.0215859; index 1 leaves the wheels without a mesh at unit scale.
	/// </summary>
	[Theory]
	[InlineData(-2, "car2mesh", 1f)]
	[InlineData(3, "car4mesh", 0.0215859f)]
	[InlineData(1, null, 1f)]
	public void Wheels_TakeMeshAndScaleByVehicleIndex(int index, string mesh, float scale)
	{
		Manager.currentVehicleIndex = index;
		GameObject car = Scenes.Car(index);
		Play("wait 0.02");
		foreach (string wheel in new[] { "FR", "RL", "RR", "FL" })
		{
			Transform t = GameObject.Find("Wheel" + wheel + car.name).transform;
			// Mesh names are the base name plus the wheel suffix, such as car4meshFR, and the
			// null-conditional covers index 1, whose wheels have no mesh.
			Assert.Equal(mesh == null ? null : mesh + wheel, t.GetComponent<MeshFilter>().mesh?.name);
			Assert.Equal(scale, t.localScale.x);
		}
		Vector3 pivot = GameObject.Find("WheelRRPivot" + car.name).transform.localPosition;
		Assert.Equal(index == -2 ? 0.801f : 0, pivot.x);
		// The front-left pivot stays at its local origin for every index.
		Assert.Equal(Vector3.zero, GameObject.Find("WheelFLPivot" + car.name).transform.localPosition);
	}
}

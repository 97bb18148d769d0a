using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	public JobTests()
	{
		Engine.Reset();
	}

	static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.02f)
			Engine.Step(0.02f);
	}

	[Fact]
	public void Accelerate_HoldsHalfASecondAfterRelease()
	{
		GameObject pedal = new GameObject("Accelerator");
		pedal.AddComponent<Accelerator>();
		GameManager manager = Singleton<GameManager>.Instance;
		pedal.SendMessage("OnPress", true);
		Run(0.1f);
		Assert.True(manager.accelerating);
		pedal.SendMessage("OnPress", false);
		Run(0.4f);
		Assert.True(manager.accelerating);
		Run(0.2f);
		Assert.False(manager.accelerating);
	}
}

using UnityEngine;
using Xunit;

public class DeerTests : Play
{
	[Fact]
	public void The_attack_is_off_when_a_level_starts_and_on_after_the_fire_input()
	{
		FPSInputController.attack = true;
		Open(3);
		Assert.False(FPSInputController.attack);
		Tap(480, 300);
		Assert.True(FPSInputController.attack);
	}

	[Fact]
	public void Deer_patrol_or_stand_until_the_attack_then_run()
	{
		Open(3);
		IdleDeerRun patrolRun = Script<IdleDeerRun>("PatrolDeer"), idleRun = Script<IdleDeerRun>("IdleDeer");
		Wait(2.5f);
		Vector3 patrolled = patrolRun.transform.position;
		// At speed 2 from z 10, the deer reaches point A at z 14 after 2 s, then spends the last
		// 0.5 s heading toward B, so x is about 1.
		Assert.Equal(14, patrolled.z, 0.001);
		Assert.True(patrolled.x > 0);
		Assert.True(Script<PatrolBehavior>().enabled && !patrolRun.enabled && !idleRun.enabled);
		Tap(480, 300);
		Assert.True(!Script<PatrolBehavior>().enabled && patrolRun.enabled && idleRun.enabled);
	}

	[Fact]
	public void A_startled_deer_looks_surprised_then_runs_to_its_target_and_is_removed()
	{
		Open(3);
		IdleDeerRun deer = Script<IdleDeerRun>("IdleDeer");
		Animation animation = deer.GetComponent<Animation>();
		Tap(480, 300);
		Wait(1.4f);
		Assert.Equal("Surprise", animation.playing);
		Assert.Equal(WrapMode.Loop, animation["Surprise"].wrapMode);
		Assert.True(deer.transform.position == new Vector3(-10, 0, 20));
		Wait(0.5f);
		Assert.Equal("Run", animation.playing);
		Assert.Equal(WrapMode.Loop, animation["Run"].wrapMode);
		Assert.True(deer.transform.position.x < -10 && deer.transform.rotation.y < 0);
		Wait(3);
		Assert.False(deer.gameObject);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "IdleDeer");
	}
}

using UnityEngine;
using Xunit;

// The runner (chapulin): a held touch charges the jump, and one more jump is allowed in the air.
public class RunnerTests {
	[Fact]
	public void AHeldTouchChargesTheJumpAndASecondJumpIsTakenInTheAir() {
		Play.Boot();
		Host.LoadScene("chapulin");
		Transform r = Host.Find("corredor").transform;
		Host.Run(0.3f);
		float ground = r.position.y;
		// The highest the runner gets above the ground over the frames given.
		float peak(int frames) {
			float top = ground;
			for (int i = 0; i < frames; i++) { Host.Step(); top = Mathf.Max(top, r.position.y); }
			return top - ground;
		}
		Vector2 p = new Vector2(240, 160);

		Host.Tap(p);
		float tap = peak(15);
		Assert.Equal(ground, r.position.y, 3);
		Host.Touch(p, p, 0, 5);
		float charged = peak(28);
		Assert.Equal(ground, r.position.y, 3);
		Assert.True(charged > 2 * tap, tap + " then " + charged);

		// Pressed again near the top of a jump it goes higher; a third press does nothing.
		Host.Touch(p, p, 0, 5);
		float first = peak(12);
		Host.Touch(p, p, 0, 5);
		float second = peak(18);
		Assert.True(second > first + 0.3f, first + " then " + second);
		Host.Touch(p, p, 0, 5);
		for (int i = 0; i < 7; i++) {
			float y = r.position.y;
			Host.Step();
			Assert.True(r.position.y < y);
		}
		peak(15);
		Assert.Equal(ground, r.position.y, 3);
		Assert.Empty(Host.errors);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

// The cans game. The stand-in has no rigid-body response, so the test plays the physics' part:
// it tips a can over (or moves it) once the ball has reached it.
public class LatasTests {
	static LatasControl Start() {
		Play.Boot();
		Host.LoadScene("latas");
		LatasControl c = CGameController.find<LatasControl>();
		// The first play's dialogue goes on with taps.
		for (int i = 0; i < 10 && !c.game_running; i++) {
			Host.Tap(new Vector2(10, 10));
			Host.Run(1);
		}
		return c;
	}

	// Drags the ball up and lets go where a throw at the slowest speed (5) falls on the can, then
	// waits until the ball is there.
	static void Throw(Lata lata) {
		GameObject bola = Host.Find("bola");
		Vector3 target = lata.transform.position, aim = target;
		for (int i = 0; i < 3; i++) {
			float t = (aim - bola.transform.position).magnitude / 5;
			aim = target + Vector3.up * (4.9f * t * t);
		}
		Host.Touch(Host.ScreenPoint(bola), Camera.main.WorldToScreenPoint(aim), 10);
		for (int i = 0; i < 60 && !bola.collider.bounds.Intersects(lata.collider.bounds); i++) Host.Step();
		Assert.True(bola.GetComponent<BolaLatasDrag>().hitted);
	}

	static void Tip(Lata lata) {
		lata.transform.Rotate(0, 0, 60);
		Host.Step(2);
	}

	// The next ball comes when the thrown one has faded away.
	static void NextBall() {
		GameObject last = Host.Find("bola");
		for (int i = 0; i < 150 && Host.Find("bola") == last; i++) Host.Step();
	}

	static string Text(string name) {
		return Host.Find(name).GetComponent<SpriteText>().text;
	}

	[Fact]
	public void RoundOfThreeBallsToResults() {
		LatasControl c = Start();
		Lata[] latas = Object.FindObjectsOfType(typeof(Lata)).Cast<Lata>().ToArray();
		Lata special = latas.Single(l => l.special);
		Lata[] others = latas.Where(l => l != special).ToArray();
		Assert.Equal(3, c.lives);

		Throw(special);
		Assert.Equal(2, c.lives);
		Assert.Equal(50, c.score);
		Tip(others[0]);
		Assert.Equal(60, c.score);

		// The bonus is given once.
		NextBall();
		Throw(special);
		Assert.Equal(60, c.score);
		Tip(special);
		Assert.Equal(70, c.score);

		NextBall();
		Throw(others[1]);
		Tip(others[1]);
		Assert.Equal(80, c.score);
		Assert.Equal(0, c.lives);
		Assert.False(c.gameover);

		Host.Run(6);
		Assert.True(c.gameover);
		Assert.Equal("80", Text("num_puntaje"));
		Assert.Equal("3", Text("num_stat1"));
		Assert.Equal("0", Text("num_stat2"));
		// ceil((80 - 50) / 600 * 300) tickets, saved and counted on the results.
		Assert.Equal(15, ChavoGameData.getTickets());
		Assert.Equal("15", Text("num_tickets"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void ExplosiveBigBallLitByTheLighter() {
		LatasControl c = Start();
		for (int k = 1; k <= 2; k++) {
			Host.Tap(Host.ScreenPoint(Host.Find("pause")));
			Host.Run(1);
			Host.Tap(Host.ScreenPoint(Host.Find("inventory" + k)));
			Host.Run(1);
		}
		Assert.Equal(2, ChavoGameData.getItemCount("explosivo"));
		Assert.Equal(2, ChavoGameData.getItemCount("agrandar"));

		// Thrown at the lower right can, the ball passes through the flame and blows up on the cans.
		GameObject bola = Host.Find("bola");
		Lata lata = Host.Find("lata3").GetComponent<Lata>();
		Throw(lata);
		Assert.Equal(6, bola.transform.localScale.x, 1);
		Assert.True(lata.rigidbody.velocity.magnitude > 1);

		// A can blown into the flame reports the achievement.
		lata.transform.position = Host.Find("encendedor").transform.position;
		Host.Step(2);
		Assert.Equal("1", ChavoGameData.info.getString("achievements.1394072"));
		Assert.Empty(Host.errors);
	}
}

using UnityEngine;
using Xunit;

// The cans game: balls thrown by drags, as in the player, knock the cans down through the stand-in's
// physics.
public class LatasTests {
	static LatasControl Start() {
		Play.Boot();
		// The special can is lata5 in the first stack, and not one the ball strikes in the second.
		Random.seed = 2;
		Host.LoadScene("latas");
		LatasControl c = CGameController.find<LatasControl>();
		// The first play's dialogue goes on with taps.
		for (int i = 0; i < 10 && !c.game_running; i++) {
			Host.Tap(new Vector2(10, 10));
			Host.Run(1);
		}
		return c;
	}

	// Drags the ball up by dy pixels, as `drag bola 0 dy` in the player.
	static void Throw(float dy) {
		Vector2 p = Host.ScreenPoint(Host.Find("bola"));
		Host.Touch(p, p + new Vector2(0, dy), 6);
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
	public void ThrownBallsKnockTheStacksDown() {
		LatasControl c = Start();
		GameObject pila = Host.Find("pila(Clone)");
		Assert.Equal(3, c.lives);

		// The low throw brings down all but the top can: 5 cans, and the bonus of the special it strikes.
		Throw(120);
		NextBall();
		Assert.Equal(100, c.score);
		Assert.Equal(2, c.lives);

		// The last can clears the stack: 25 for the ball left, full balls, and the next stack.
		Throw(160);
		NextBall();
		Assert.Equal(135, c.score);
		Assert.Equal(3, c.lives);
		Assert.NotEqual(pila, Host.Find("pila(Clone)"));

		// The high throw brings the whole stack down; short throws use up the balls.
		Throw(200);
		NextBall();
		Assert.Equal(245, c.score);
		for (int i = 0; i < 3; i++) {
			Throw(30);
			NextBall();
		}
		Host.Run(6);
		Assert.True(c.gameover);
		Assert.Equal("245", Text("num_puntaje"));
		Assert.Equal("12", Text("num_stat1"));
		Assert.Equal("2", Text("num_stat2"));
		// ceil((245 - 50) / 600 * 300) tickets, saved and counted on the results.
		Assert.Equal(98, ChavoGameData.getTickets());
		Assert.Equal("98", Text("num_tickets"));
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

		// The ball passes through the flame and blows up on the cans: all six count, with the special's
		// bonus and 25 for each of the two balls left.
		GameObject bola = Host.Find("bola");
		Lata lata = Host.Find("lata3").GetComponent<Lata>();
		Throw(100);
		Host.Run(1.5f);
		Assert.Equal(6, bola.transform.localScale.x, 1);
		Assert.Equal(160, c.score);

		// A can blown into the flame reports the achievement.
		lata.transform.position = Host.Find("encendedor").transform.position;
		Host.Step(2);
		Assert.Equal("1", ChavoGameData.info.getString("achievements.1394072"));
		Assert.Empty(Host.errors);
	}
}

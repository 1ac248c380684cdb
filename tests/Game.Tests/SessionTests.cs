using System.Linq;
using UnityEngine;
using Xunit;

// The minigame session (start, HUD, pause, inventory, results, tickets) through the skee-ball game.
public class SessionTests {
	SBallController game;
	int expected, combo = 1;

	// The scene plays its camera move, then the first-visit tutorial, tapped through.
	void start() {
		Host.LoadScene("sball");
		game = Object.FindObjectOfType<SBallController>();
		for (int i = 0; i < 20 && !game.game_running; i++) {
			Host.Run(1);
			Host.Tap(new Vector2(240, 160));
		}
		Host.Step(2);
		Assert.True(game.game_running);
	}

	// Menus slide in for half a second of real time, paused or not.
	static void tap(string name) {
		Host.Tap(Host.ScreenPoint(Host.Find(name)));
		Host.Run(0.7f);
	}

	static string text(string name) { return Host.Find(name).GetComponent<SpriteText>().text; }

	// The hole under the marker, the one that multiplies by the combo.
	static SkeePuntos marked() {
		Vector3 m = Host.Find("marker").transform.position - new Vector3(0, 0.1f, 0);
		return CLib.findAll<SkeePuntos>().First(h => h.transform.position == m);
	}

	// A swipe up the lane; over is the hole the stand-in's physics is helped to drop the ball in.
	GameObject throwBall(SkeePuntos over = null) {
		SkeePuntos mark = marked();
		Vector2 p = Host.ScreenPoint(Host.Find("lanzamiento"));
		Host.Touch(p, p + new Vector2(0, 150), 6);
		Host.Step(9);
		GameObject ball = Host.Find("PelotaSBall");
		if (over != null) {
			ball.transform.position = over.transform.position + new Vector3(0, 0.5f, 0);
			ball.rigidbody.velocity = new Vector3(0, -2, 0);
		}
		Host.Run(3);
		Assert.False(ball.activeSelf); // fallen to the floor, which puts it away and counts it
		SkeePuntos hit = CLib.findAll<SkeePuntos>().FirstOrDefault(h => h.last == ball);
		if (hit == mark) {
			combo++;
			expected += hit.puntos * combo * (ball.name.Contains("Gold") ? 2 : 1);
		} else if (hit != null) {
			combo = 1;
			expected += hit.puntos;
		}
		Assert.Equal(expected, game.score);
		return ball;
	}

	[Fact]
	public void SkeeBallFromLaunchToResults() {
		Play play = Play.Boot();
		start();
		Assert.Equal("0", text("lbl_score"));

		// A swipe launches the ball over the ramp into a hole; the marked hole takes the combo.
		throwBall();
		Assert.True(game.score > 0);
		Assert.Equal("8", text("lbl_lives"));
		throwBall(marked());
		Assert.True(combo >= 2);

		// A gold ball from the inventory doubles the marked hole.
		tap("pause");
		tap("inventory1");
		Assert.StartsWith("PelotaSBallGold", throwBall(marked()).name);
		Assert.Equal("" + game.score, text("lbl_score"));

		// The last ball ends the game: results with the stats, the score, the grade and the tickets.
		for (int i = 0; i < 9 && !Host.Find("resultados"); i++) throwBall();
		Host.Run(1);
		Assert.True(game.gameover);
		Assert.Equal("stat1", text("stat1"));
		Assert.Equal("" + game.score, text("num_puntaje"));
		int tickets = Mathf.Min(300, Mathf.CeilToInt((game.score - 50) / 500f * 300));
		int grade = System.Array.FindIndex(CGameController.GRADES_VAL, v => tickets <= v);
		Assert.Equal("{grado} " + CGameController.GRADES[grade < 0 ? 11 : grade], text("grado"));
		Host.Run(12);
		Assert.Equal("" + tickets, text("num_tickets"));

		// Tickets and the high score are saved; the next game starts from the flow.
		int score = game.score;
		tap("otravez");
		Host.Run(3);
		Assert.Equal("sball", Application.loadedLevelName);
		Assert.NotEqual(game, Object.FindObjectOfType<SBallController>());
		Assert.Empty(Host.errors);
		Player.Boot(play.data);
		Assert.Equal(tickets, ChavoGameData.getTickets());
		Assert.Equal(score, ChavoGameData.info.getNumber("highscores.sball", 0));
	}

	[Fact]
	public void PauseSpendsAPowerUpAndResumes() {
		Play.Boot();
		GameDataManager gd = GameDataManager.Instance; // made by the title screen, turns Escape into windows_key
		start();

		tap("pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Host.Find("resume"));
		Assert.Equal("Vida extra", Host.Find("inventory0").transform.Find("desc").GetComponent<SpriteText>().text);
		Assert.Equal("x3", Host.Find("inventory0").transform.Find("count").GetComponent<SpriteText>().text);

		// An extra life: one less in the inventory, its banner, one more ball, and the game goes on.
		tap("inventory0");
		Assert.Equal(2, ChavoGameData.getItemCount("vida"));
		Assert.Equal("Vida extra", Host.Find("solapa_powerup").GetComponentInChildren<SpriteText>().text);
		Assert.Equal("10", text("lbl_lives"));
		Assert.True(game.game_running);
		Assert.Equal(1, Time.timeScale);
		Host.Step(2);
		Assert.Null(Host.Find("inventory_ingame"));

		Host.Key(KeyCode.Escape);
		Host.Run(0.7f);
		Assert.False(game.game_running);
		tap("resume");
		Assert.True(game.game_running);
		Assert.Null(Host.Find("resume"));

		Assert.Empty(Host.errors);
		tap("pause");
		tap("salir");
		Host.Run(3);
		Assert.Equal("vecindad", Application.loadedLevelName);
	}
}

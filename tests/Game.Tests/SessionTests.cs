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

	// A swipe up the lane aimed at a hole: longer for the holes further back, and to the side
	// for the 100s. The throw reads the swipe's last 0.2 s, which holds its first move or not by
	// a hair of time, so each length lands in its hole either way.
	GameObject throwAt(SkeePuntos hole) {
		bool mark = hole == marked();
		int length = new[] { 30, 70, 125, 175, 280 }[Mathf.Min(hole.puntos, 50) / 10 - 1];
		Vector2 p = Host.ScreenPoint(Host.Find("lanzamiento"));
		float side = hole.puntos < 100 ? 0 : hole.transform.position.x > 0 ? 100 : -100;
		Host.Touch(p, p + new Vector2(side, length), 6);
		Host.Step(9);
		GameObject ball = Host.Find("PelotaSBall");
		Host.Run(3);
		Assert.False(ball.activeSelf); // fallen to the floor, which puts it away and counts it
		combo = mark ? combo + 1 : 1;
		expected += hole.puntos * combo;
		Assert.Equal(expected, game.score);
		if (mark) Assert.Equal("x " + combo, text("solapa_combo"));
		return ball;
	}

	[Fact]
	public void SkeeBallFromLaunchToResults() {
		Play play = Play.Boot();
		GameDataManager gd = GameDataManager.Instance; // turns Escape into windows_key
		start();
		Assert.Equal("0", text("lbl_score"));

		// A touch on the lane that the device cancels before it moves throws no ball.
		Vector2 lane = Host.ScreenPoint(Host.Find("lanzamiento"));
		Host.Touch(lane, lane, 0, 0, TouchPhase.Canceled);
		Host.Step(3);
		Assert.Equal("9", text("lbl_lives"));
		Assert.Empty(Host.errors);

		// A swipe launches the ball over the ramp into the hole it aims at; any hole but the marked one
		// scores plain.
		throwAt(CLib.findAll<SkeePuntos>().First(h => h != marked()));
		Assert.Equal("8", text("lbl_lives"));

		// The marked hole raises the combo and the marker moves on, wherever it goes; a gold ball
		// from the inventory scores like the others, as only a "Gold" point doubles.
		for (int i = 0; i < 20 && !Host.Find("resultados"); i++) {
			if (i == 1) { tap("pause"); tap("inventory1"); }
			GameObject ball = throwAt(marked());
			if (i == 1) Assert.StartsWith("PelotaSBallGold", ball.name);
		}
		Assert.Equal("" + game.score, text("lbl_score"));

		// The last ball ends the game: results with the stats, the score, the grade and the tickets.
		Host.Run(1);
		Assert.True(game.gameover);
		Assert.Equal("stat1", text("stat1"));
		Assert.Equal("" + game.score, text("num_puntaje"));
		int tickets = Mathf.Min(300, Mathf.CeilToInt((game.score - 50) / 500f * 300));
		int grade = System.Array.FindIndex(CGameController.GRADES_VAL, v => tickets <= v);
		Assert.Equal("{grado} " + CGameController.GRADES[grade < 0 ? 11 : grade], text("grado"));
		Host.Run(12);
		Assert.Equal("" + tickets, text("num_tickets"));
		// The back key on the results does not set the game running again.
		Host.Key(KeyCode.Escape);
		Host.Run(0.7f);
		Assert.False(game.game_running);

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

using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The dodgeball game: walking by tilt, swings that return Furioso's balls, hits, power-ups, results.
public class NinjaTests {
	NinjaGameController game;
	Transform chavo, furioso;
	List<GameObject> seen = new List<GameObject>();

	static Vector3 flat(Vector3 v) { v.y = 0; return v; }
	static string text(GameObject root, string name) { return CLib.findChildOfType<SpriteText>(root, name).text; }

	// The first visit's dialogue takes taps; then the countdown runs. Returns the countdown's labels.
	List<string> start() {
		Play.Boot();
		Random.seed = 3;
		Host.LoadScene("ninja");
		game = Object.FindObjectOfType<NinjaGameController>();
		List<string> labels = new List<string>();
		for (int i = 0; i < 900 && !game.game_running; i++) {
			if (Talkie.playing_talkie && i % 15 == 0) Host.Tap(new Vector2(240, 100));
			Host.Step();
			foreach (SpriteText t in Object.FindObjectsOfType(typeof(SpriteText)))
				if (t.name.StartsWith("getset") && !labels.Contains(t.text)) labels.Add(t.text);
		}
		Assert.True(game.game_running);
		chavo = Host.Find("chavo").transform;
		furioso = Host.Find("furioso").transform;
		return labels;
	}

	// Tilts the phone toward a point of the floor until the character stands there (0.22 is nearly full speed).
	void walkTo(Vector3 p) {
		for (int i = 0; i < 60 && flat(p - chavo.position).magnitude > 0.2f; i++) {
			Vector3 d = flat(p - chavo.position).normalized * 0.22f;
			Host.Tilt(new Vector3(d.x, d.z, -1));
			Host.Step();
		}
		Host.Tilt(new Vector3(0, 0, -1));
	}

	// Waits for Furioso's next ball, stands in its way facing him and, with swing, taps as it comes.
	// False when the ball could not be reached in time.
	bool meet(bool swing) {
		NinjaBallController ball = null;
		seen.AddRange(Object.FindObjectsOfType(typeof(NinjaBallController)).Cast<NinjaBallController>().Select(b => b.gameObject));
		for (int i = 0; i < 150 && ball == null; i++) {
			Host.Step();
			ball = Object.FindObjectsOfType(typeof(NinjaBallController)).Cast<NinjaBallController>().FirstOrDefault(b => !seen.Contains(b.gameObject));
		}
		seen.Add(ball.gameObject);
		Vector3 f = flat(furioso.position), b0 = flat(ball.transform.position);
		Host.Step();
		Vector3 dir = flat(ball.transform.position - b0).normalized;
		// The nearest point of its path (k from Furioso, inside the walls) that the character, as fast as
		// the ball, reaches 3 units ahead of it: |c - k dir| <= k - a.
		Vector3 c = flat(chavo.position) - f;
		float along = Vector3.Dot(c, dir), a = flat(ball.transform.position - f).magnitude + 3;
		float k = Mathf.Max(3, (c.sqrMagnitude - a * a) / (2 * (along - a)));
		Vector3 p = f + dir * k;
		if (along <= a || p.x < -8.4f || p.x > -0.3f || p.z < -4.9f || p.z > 0.2f) return false;
		walkTo(p);
		walkTo(chavo.position + (f - p).normalized * 0.3f);
		int lives = game.lives;
		for (int i = 0; i < 60 && ball && !ball.ballHitted() && game.lives == lives; i++) {
			if (swing && flat(ball.transform.position - chavo.position).magnitude < 1.4f) Host.Tap(new Vector2(240, 100));
			Host.Step();
		}
		Host.Step(10);
		return true;
	}

	// Balls let through cost a life each, down to the results. True when a ball met cost one.
	bool hitsToResults() {
		bool hit = false;
		for (int i = 0; i < 20 && game.lives > 0; i++) {
			int lives = game.lives;
			hit |= meet(false) && game.lives == lives - 1;
			Host.Run(2f);
		}
		Host.Run(2f);
		return hit;
	}

	// Pause, then the inventory's button of that power-up, which resumes the game.
	void use(int slot) {
		Host.Tap(Host.ScreenPoint(Host.Find("pause")));
		Host.Run(1f);
		Host.Tap(Host.ScreenPoint(Host.Find("inventory" + slot)));
		Host.Step(3);
	}

	[Fact]
	public void BallReturnedHitTakenAndResults() {
		Assert.Equal(new[] { "3", "2", "1", "{ya}" }, start());
		float t0 = Time.time;
		// A ball sent back into Furioso: 1 for the return, 50 for the hit.
		int score = 0;
		float t = 0;
		for (int i = 0; i < 5 && game.score - score < 51; i++) {
			score = game.score;
			t = Time.time;
			meet(true);
		}
		Assert.InRange(game.score - score, 51, 52 + Time.time - t);

		Assert.True(hitsToResults());
		GameObject res = Host.Find("resultados");
		Assert.Equal("{tiempo}", text(res, "stat1"));
		Assert.Equal(Mathf.FloorToInt(Time.time - t0) + " secs", text(res, "num_stat1"));
		Assert.Equal("{pelotas_sacadas}", text(res, "stat2"));
		Assert.Equal("1", text(res, "num_stat2"));
		Assert.Equal(game.score + "", text(res, "num_puntaje"));
		Assert.Contains("highscores.ninja=\"" + game.score + "\"", PlayerPrefs.GetString("defprofile"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void PowerUpsAndIdleAchievementSaved() {
		start();
		use(1);
		Assert.NotNull(chavo.Find("sprite/escudo"));
		Host.Run(9f);
		Assert.Equal(3, game.lives);

		use(0);
		Assert.Equal(4, game.lives);

		use(2);
		Host.Run(0.6f);
		Assert.Equal(0.4f, Time.timeScale);
		Host.Run(5f);
		Assert.Equal(1f, Time.timeScale);
		// Standing still all along: 15 s of play.
		Assert.Equal("1", ChavoGameData.info.getString("achievements.1394002"));

		hitsToResults();
		Assert.NotNull(Host.Find("resultados"));
		string saved = PlayerPrefs.GetString("defprofile");
		Assert.Contains("achievements.1394002=\"1\"", saved);
		Assert.Contains("vida_count=\"2\"", saved);
		Assert.Empty(Host.errors);
	}
}

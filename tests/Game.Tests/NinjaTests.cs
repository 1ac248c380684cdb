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
		Random.seed = int.Parse(System.Environment.GetEnvironmentVariable("NSEED") ?? "3");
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

	// Tilts the phone toward a point of the floor until the character stands there.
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
		// The nearest point of its path that the character (as fast as the ball) reaches a little ahead of it.
		Vector3 c = flat(chavo.position) - f;
		float along = Vector3.Dot(c, dir), a = flat(ball.transform.position - f).magnitude + 3;
		float k = Mathf.Max(3, (c.sqrMagnitude - a * a) / (2 * (along - a)));
		Vector3 p = f + dir * k;
		if (along <= a || k > 5 || p.x < -8.4f || p.x > -0.3f || p.z < -4.9f || p.z > 0.2f) return false;
		walkTo(p + Vector3.up);
		walkTo(chavo.position + (f - p).normalized * 0.3f);
		int lives = game.lives;
		for (int i = 0; i < 60 && ball && !ball.ballHitted() && game.lives == lives; i++) {
			if (swing && flat(ball.transform.position - chavo.position).magnitude < 1.4f) Host.Tap(new Vector2(240, 100));
			Host.Step();
		}
		System.Console.WriteLine("DBG ball " + (ball ? ball.ballHitted()+"" : "gone") + " lives " + game.lives + " f " + f + " now " + flat(furioso.position) + " p " + p + " chavo " + chavo.position + " rot " + chavo.eulerAngles.y + " t " + Time.time);
		for (int j = 0; j < 6 && ball; j++) { Host.Step(); System.Console.WriteLine("DBG  b " + (ball ? ball.transform.position+"" : "x") + " furioso " + furioso.position + " score " + game.score); }
		Host.Step(4);
		return true;
	}

	[Fact]
	public void BallsReturnedAndTakenUntilResults() {
		Assert.Equal(new[] { "3", "2", "1", "{ya}" }, start());
		float t0 = Time.time;
		// Five balls sent back into Furioso: 1 for the return, 50 for the hit (and a point a second).
		int returned = 0;
		for (int i = 0; i < 15 && returned < 5; i++) {
			int score = game.score;
			float t = Time.time;
			if (meet(true)) {
				returned++;
				Assert.InRange(game.score - score, 51, 52 + Time.time - t);
			}
		}
		Assert.Equal(5, returned);
		Assert.Equal("1", ChavoGameData.info.getString("achievements.1393992"));

		// Balls let through cost a life each, down to the results.
		bool hit = false;
		for (int i = 0; i < 15 && game.lives > 0; i++) {
			int lives = game.lives;
			if (meet(false) && !hit) {
				hit = true;
				Assert.Equal(lives - 1, game.lives);
			}
			Host.Run(2f);
		}
		Assert.True(hit);
		Host.Run(2f);
		GameObject res = Host.Find("resultados");
		Assert.Equal("{tiempo}", text(res, "stat1"));
		Assert.Equal(Mathf.FloorToInt(Time.time - t0) + " secs", text(res, "num_stat1"));
		Assert.Equal("{pelotas_sacadas}", text(res, "stat2"));
		Assert.Equal("5", text(res, "num_stat2"));
		Assert.Equal(game.score + "", text(res, "num_puntaje"));
		string saved = PlayerPrefs.GetString("defprofile");
		Assert.Contains("highscores.ninja=\"" + game.score + "\"", saved);
		Assert.Contains("achievements.1393992=\"1\"", saved);
		foreach (string l in Host.logs) if (l.Contains("rror") || l.Contains("receiver")) System.Console.WriteLine("DBG log " + l);
		Assert.Empty(Host.errors);
	}
}

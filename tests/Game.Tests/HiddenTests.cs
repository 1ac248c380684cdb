using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The hidden-objects game: the listed objects found by taps against the clock.
public class HiddenTests {
	static float seconds() { return float.Parse(Host.Find("timer").GetComponent<SpriteText>().text, CultureInfo.InvariantCulture); }
	static void tap(GameObject go) { Host.Tap(Host.ScreenPoint(go)); Host.Step(2); }
	static GameObject[] elements() { return Host.Find("elements").transform.Cast<Transform>().Select(t => t.gameObject).ToArray(); }

	// The camera flies in, then the first visit's dialogue takes a tap a page (in a corner, away from the objects).
	static HiddenGameController start() {
		Play.Boot();
		Host.LoadScene("hidden");
		HiddenGameController game = Object.FindObjectOfType<HiddenGameController>();
		for (int i = 0; i < 20 && !game.game_running; i++) { Host.Run(1f); Host.Tap(new Vector2(2, 318)); }
		Host.Step(2);
		Assert.True(game.game_running);
		return game;
	}

	[Fact]
	public void LevelFoundWithOneWrongTapThenTimeOutToResults() {
		HiddenGameController game = start();
		Assert.InRange(seconds(), 58f, 60f);
		Assert.NotNull(Host.Find("pickables/ok0"));
		Assert.Equal(4, elements().Length);

		float t = seconds();
		tap(elements().First(g => !g.name.StartsWith("ok")));
		Assert.InRange(t - seconds(), 5f, 5.2f);

		t = seconds();
		tap(Host.Find("elements/ok0"));
		Assert.Equal(10, game.score);
		Host.Run(1.5f);
		Assert.Equal(6, elements().Length);
		Assert.InRange(seconds() - t, 8.5f, 10f);

		Host.Run(seconds() + 1f);
		GameObject res = Host.Find("resultados");
		Assert.Equal("1", CLib.findChildOfType<SpriteText>(res, "num_stat1").text);
		Assert.Equal("1", CLib.findChildOfType<SpriteText>(res, "num_stat2").text);
		Assert.Equal("10", CLib.findChildOfType<SpriteText>(res, "num_puntaje").text);
		Assert.Equal(44, Camera.main.fieldOfView, 0); // the results' curve zooms in
		Assert.Empty(Host.errors);

		// Started again, the first visit's dialogue shows the saved record.
		Player.Boot(Application.persistentDataPath);
		Host.LoadScene("hidden");
		for (int i = 0; i < 10 && !Host.Find("text_highscore"); i++) Host.Run(1f);
		Assert.Equal("{record}: 10", Host.Find("text_highscore").GetComponent<SpriteText>().text);
	}

	// Levels found one after another, up to the first that fills every spawn point: its skulls still hop.
	[Fact]
	public void SkullsHopWhenNoSpawnPointIsFree() {
		start();
		for (int i = 0; i < 200 && elements().Length < 32; i++) {
			GameObject ok = elements().FirstOrDefault(g => g.name.StartsWith("ok"));
			if (ok) tap(ok); else Host.Run(0.2f);
		}
		HiddenAnimado[] skulls = Object.FindObjectsOfType(typeof(HiddenAnimado)).Cast<HiddenAnimado>().ToArray();
		Assert.Equal(10, skulls.Length);
		float[] low = skulls.Select(s => s.transform.position.y).ToArray(), high = low.ToArray();
		for (int f = 0; f < 90; f++) {
			Host.Step(1);
			for (int k = 0; k < skulls.Length; k++) {
				low[k] = Mathf.Min(low[k], skulls[k].transform.position.y);
				high[k] = Mathf.Max(high[k], skulls[k].transform.position.y);
			}
		}
		Assert.All(high.Zip(low, (h, l) => h - l), d => Assert.InRange(d, 1f, 10f));
		Assert.Empty(Host.errors);
	}

	// A new record's banner; the game played again before it has gone, the next record shows its own.
	[Fact]
	public void NewRecordBannerAfterReplayingWhileOneShows() {
		start();
		tap(Host.Find("elements/ok0"));
		Host.Run(1.5f);
		Host.Run(seconds() + 1f);
		Assert.Equal("{new_record}: 10", Host.Find("solapa_newhighscore").GetComponentInChildren<SpriteText>().text);

		Host.Run(1f);
		Host.Tap(Host.ScreenPoint(CLib.findChild(Host.Find("resultados"), "otravez", true)));
		for (int i = 0; i < 20 && !Object.FindObjectOfType<HiddenGameController>().game_running; i++) { Host.Run(1f); Host.Tap(new Vector2(2, 318)); }
		Host.Step(2);
		for (int i = 0; i < 2; i++) { tap(Host.Find("elements/ok0")); Host.Run(1.5f); }
		Host.Run(seconds() + 1f);
		Assert.Equal("{new_record}: 20", Host.Find("solapa_newhighscore").GetComponentInChildren<SpriteText>().text);
	}

	[Fact]
	public void PowerUpsTakenInTheRoom() {
		start();
		float t = seconds();
		tap(Host.Find("tiempo"));
		Assert.InRange(seconds() - t, 9.8f, 10f);

		tap(Host.Find("lupa"));
		Assert.Equal(1, elements().Count(g => g.GetComponent<PickOk>() != null));

		tap(Host.Find("reloj"));
		Assert.Equal(0.2f, Time.timeScale);
		Host.Run(10.2f);
		Assert.Equal(1f, Time.timeScale);
	}
}

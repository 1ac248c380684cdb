using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The slingshot gallery: waves of targets from GomeraConfig, shots, lives and power-ups.
public class GomeraTests {
	static GomeraConfigBuilderLinear start() {
		Play.Boot();
		Host.LoadScene("gomera");
		Host.Run(1);
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) { Host.Tap(new Vector2(100, 100)); Host.Run(1); }
		return CGameController.find<GomeraConfigBuilderLinear>();
	}

	static List<string> texts() { return Host.Objects().Select(g => g.GetComponent<SpriteText>()).Where(t => t).Select(t => t.text).ToList(); }
	static List<BlancoController> targets() { return Object.FindObjectsOfType(typeof(BlancoController)).Cast<BlancoController>().ToList(); }
	static string kind(BlancoController b) { return b.name.Replace("(Clone)", ""); }

	static void tap(string name) {
		Host.Tap(Host.ScreenPoint(Host.Find(name)));
		Host.Step(3);
	}

	// Waits for the slingshot to settle, pulls the band down by dy pixels and lets go; the ball fired.
	static GameObject fire(int dy) {
		Host.Run(1);
		Vector2 p = Host.ScreenPoint(Host.Find("gomera"));
		Host.Touch(p, p - new Vector2(0, dy), 6);
		Host.Step(8);
		return Host.Objects().Last(g => g.name == "bola");
	}

	// The target is put where the ball will be in a moment; the game does the rest. The lives
	// just before the hit.
	static int shoot(BlancoController target) {
		GameObject bola = fire(10);
		target.transform.position = bola.transform.position + bola.rigidbody.velocity * 0.2f + Physics.gravity * 0.02f;
		int lives = 0;
		for (int i = 0; i < 15 && target; i++) {
			lives = CGameController.find().lives;
			Host.Step();
		}
		Assert.False(target);
		return lives;
	}

	[Fact]
	public void GameFromTheFirstWaveToGameOver() {
		GomeraConfigBuilderLinear game = start();
		Assert.Equal(5, game.lives);
		Assert.Contains(Language.lang.getTextString("wave") + " 1", texts());

		while (targets().Count < 2) Host.Step();
		shoot(targets()[0]);
		Assert.Equal(1, game.score);
		Assert.NotNull(Host.Find("diana_rota"));
		shoot(targets()[0]);
		Assert.Equal(1 + 2, game.score);
		Assert.Contains("x 2", texts());

		while (game.lives == 5) Host.Step();
		Assert.Equal(4, game.lives);
		Assert.NotNull(Host.Find("error"));

		for (int i = 0; i < 3000 && !game.gameover; i++) Host.Step();
		Assert.Equal(0, game.lives);
		Host.Step(5);
		GameObject r = Host.Find("resultados");
		string text(string n) { return CLib.findChildOfType<SpriteText>(r, n).text; }
		Assert.Equal(new[] { "{objetivos}", "2", "{combo}", "2", "3" },
			new[] { text("stat1"), text("num_stat1"), text("stat2"), text("num_stat2"), text("num_puntaje") });
		// A score under the tickets' threshold wins none and takes none away.
		Assert.Equal(0, ChavoGameData.getTickets());
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void WavesFollowGomeraConfigInOrder() {
		GomeraConfigBuilderLinear game = start();
		ConfigDataReader config = new ConfigDataReader();
		Assert.True(config.parseConfigData(CLib.readResourceText("GomeraConfig")));
		Assert.Equal(12, Enumerable.Range(0, 12).Count(w => config.keys("wave" + w, true).Length > 0));

		// Each target spawned, under the wave banner shown last.
		string wave = Language.lang.getTextString("wave") + " ";
		int shown = 1;
		var spawned = new List<(int wave, string kind, float scale)>();
		HashSet<BlancoController> seen = new HashSet<BlancoController>();
		for (int i = 0; i < 1500 && shown < 3 && !game.gameover; i++) {
			Host.Step();
			if (texts().Contains(wave + (shown + 1))) shown++;
			foreach (BlancoController b in targets().Where(seen.Add))
				spawned.Add((shown, kind(b), Mathf.Abs(b.GetComponentInChildren<Blanco>().transform.localScale.y)));
		}
		Assert.Equal(3, shown);

		// The lines of a wave run one after another in the reader's key order, each spawning
		// targets from its list at its scale, one every freq seconds for its time.
		for (int w = 0; w < 2; w++) {
			var expected = new List<(string kind, float scale)>();
			foreach (string line in config.keys("wave" + w, true)) {
				string[] f = config.getString(line).Split('|');
				int count = Mathf.CeilToInt(CLib.parseFloat(f[0]) / CLib.parseFloat(f[4]));
				string[] kinds = f[1].Split(',').Select(k => game.multi_blancos[int.Parse(k)].name).ToArray();
				for (int k = 0; k < count; k++) expected.Add((kinds.Length == 1 ? kinds[0] : null, CLib.parseFloat(f[3])));
			}
			var got = spawned.Where(s => s.wave == w + 1).ToList();
			Assert.Equal(expected.Count, got.Count);
			for (int k = 0; k < got.Count; k++) {
				Assert.Equal(expected[k].scale, got[k].scale, 3);
				if (expected[k].kind != null) Assert.Equal(expected[k].kind, got[k].kind);
			}
		}
	}

	[Fact]
	public void PowerUpsFromTheInventoryAndFromATarget() {
		GomeraConfigBuilderLinear game = start();
		tap("pause");
		Host.Step(20);
		tap("inventory0");
		Assert.Equal(6, game.lives);
		Assert.Equal(2, ChavoGameData.getItemCount("vida"));
		Assert.True(game.game_running);

		// The explosive ball breaks the targets around the one it hits.
		tap("pause");
		Host.Step(20);
		tap("inventory1");
		while (targets().Count < 2) Host.Step();
		BlancoController[] two = targets().ToArray();
		GameObject bola = fire(10);
		Vector3 hit = bola.transform.position + bola.rigidbody.velocity * 0.2f + Physics.gravity * 0.02f;
		two[0].transform.position = hit;
		two[1].transform.position = hit + Vector3.right * 1.5f;
		Host.Step(10);
		Assert.False(two[0]);
		Assert.False(two[1]);
		Assert.NotNull(Host.Find("explosion"));
		Assert.True(game.score >= 1 + 2);

		// Rapid fire: balls keep coming while the band is held.
		tap("pause");
		Host.Step(20);
		tap("inventory2");
		HashSet<GameObject> balls = new HashSet<GameObject>();
		Vector2 p = Host.ScreenPoint(Host.Find("gomera"));
		Host.Touch(p, p - new Vector2(0, 10), 30);
		for (int i = 0; i < 32; i++) {
			Host.Step();
			balls.UnionWith(Host.Objects().Where(g => g.name == "bola"));
		}
		Assert.True(balls.Count >= 6, balls.Count + " balls");

		// A target carrying a power-up gives it when it breaks.
		BlancoController regalo = null;
		for (int i = 0; i < 1500 && !regalo; i++) {
			Host.Step();
			regalo = targets().FirstOrDefault(b => kind(b) == "regalo");
		}
		Assert.Equal(shoot(regalo) + 1, game.lives);
		Assert.Contains(ChavoGameData.getItemInfo("vida", "desc"), texts());
		Assert.Empty(Host.errors);
	}
}

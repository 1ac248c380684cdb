using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The circus platformer: jumps toward the touched point, pickups, checkpoints, lives and results.
public class CircoTests {
	static GameObject player { get { return Host.Find("player"); } }
	static string text(GameObject parent, string name) { return CLib.findChildOfType<SpriteText>(parent, name).text; }

	[Fact]
	public void RunWithPickupCheckpointAndLostLivesToResultsThenCheckpointOffered() {
		Play.Boot();
		Host.LoadScene("circo");
		CircoGameController game = Object.FindObjectOfType<CircoGameController>();

		// The flyover, the first visit's dialogue (a tap a page, in a corner), then the countdown.
		Host.Step();
		Assert.NotNull(Host.Find("shencam"));
		Host.Run(3f);
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) { Host.Tap(new Vector2(2, 2)); Host.Run(0.5f); }
		List<string> countdown = new List<string>();
		for (int i = 0; i < 90 && !game.game_running; i++) {
			Host.Step();
			foreach (GameObject go in Host.Objects().Where(g => g.name.StartsWith("label_getset")))
				if (!countdown.Contains(go.GetComponent<SpriteText>().text)) countdown.Add(go.GetComponent<SpriteText>().text);
		}
		Assert.True(game.game_running);
		Assert.Null(Host.Find("shencam"));
		Assert.Equal(new[] { "3", "2", "1", "{ya}" }, countdown);
		Assert.Contains(Host.Find("GlobalSound").GetComponents<AudioSource>(), a => a.clip.name == "musica_circo_con_ambient" && a.isPlaying);
		Assert.Equal(5, game.lives);
		Assert.Equal("))))", Host.Find("lives").GetComponent<SpriteText>().text);

		// Taps on the pause menu and on a power-up are not jumps.
		foreach (string b in new[] { "pause", "resume", "pause", "inventory2" }) { Host.Tap(Host.ScreenPoint(Host.Find(b))); Host.Run(0.5f); }
		Assert.Equal(0f, player.transform.position.x, 1);

		// A jump toward the first checkpoint passes the pickup and lands there, which saves it.
		Host.Tap(Host.ScreenPoint(Host.Find("checkpoint1")));
		Host.Run(2.5f);
		Assert.Equal(1, game.score);
		Assert.Equal("true", ChavoGameData.info.getString("circo_checkpoint1"));
		Assert.InRange(player.transform.position.x, 9f, 11f);
		Assert.Equal(1f, player.transform.position.y, 1);

		// A short hop into the bomb knocks the player over: a life lost, back at the checkpoint.
		Host.Tap(Host.ScreenPoint(Host.Find("bomba")));
		Host.Run(5f);
		Assert.Null(Host.Find("bomba"));
		Assert.Equal(4, game.lives);
		Assert.Equal(10f, player.transform.position.x, 1);
		Assert.Equal(1f, player.transform.position.y, 1);
		Assert.True(player.rigidbody.freezeRotation);
		Assert.Equal(")))", Host.Find("lives").GetComponent<SpriteText>().text);

		// The trampolines reach the hook, whose jump passes checkpoint 2 into the pit (a life); then checkpoint 3.
		Host.Tap(Host.ScreenPoint(Host.Find("cama1")));
		Host.Run(6f);
		Host.Tap(Host.ScreenPoint(Host.Find("checkpoint2")));
		Host.Run(3.5f);
		Host.Tap(Host.ScreenPoint(Host.Find("checkpoint3")));
		Host.Run(3f);
		Assert.Equal(3, game.lives);
		Assert.Equal("true", ChavoGameData.info.getString("circo_checkpoint3"));

		// Long jumps into the pit take the other lives; the last one ends the game.
		for (int lives = 2; lives >= 0; lives--) {
			Host.Tap(new Vector2(Screen.width - 1, Screen.height / 2));
			Host.Run(3.5f);
			Assert.Equal(lives, game.lives);
		}
		Host.Run(1f);
		GameObject res = Host.Find("resultados");
		Assert.Equal("{obtenidos}", text(res, "stat1"));
		Assert.Equal("3", text(res, "num_stat1"));
		Assert.Equal("{distancia}", text(res, "stat2"));
		int distancia = int.Parse(text(res, "num_stat2"));
		Assert.InRange(distancia, 50, 150);
		Assert.Equal("" + (3 + distancia), text(res, "num_puntaje"));
		Assert.Contains("circo_checkpoint3", PlayerPrefs.GetString("defprofile"));

		// Played again, the start offers the saved checkpoints; the run starts where one is chosen.
		Host.Tap(Host.ScreenPoint(CLib.findChild(res, "otravez", true)));
		Host.Run(3f);
		CircoCheckpointGUI menu = Object.FindObjectOfType<CircoCheckpointGUI>();
		Assert.True(menu.titulo.activeSelf);
		Assert.Equal(new[] { "boton_inicio", "boton_checkpoint1", "boton_checkpoint2", "boton_checkpoint3" }, menu.botones.Where(b => b.activeSelf).Select(b => b.name));
		Host.Tap(Host.ScreenPoint(Host.Find("boton_checkpoint3")));
		Host.Run(1f);
		Assert.Null(Object.FindObjectOfType<CircoCheckpointGUI>());
		Assert.InRange(player.transform.position.x, 65.5f, 66.5f);
		Assert.NotNull(Host.Find("shencam"));
		Assert.Empty(Host.errors);
	}
}

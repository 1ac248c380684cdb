using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The circus platformer: jumps toward the touched point, pickups, checkpoints, lives and results.
public class CircoTests {
	static GameObject player { get { return Host.Find("player"); } }
	static Vector2 rightEdge { get { return new Vector2(Screen.width - 1, Screen.height / 2); } }

	// The flyover, the first visit's dialogue (a tap a page, in a corner) and "3, 2, 1, Ya!".
	static CircoGameController start(List<string> countdown) {
		CircoGameController game = Object.FindObjectOfType<CircoGameController>();
		Host.Step();
		Assert.NotNull(Host.Find("shencam"));
		Host.Run(3f);
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) { Host.Tap(new Vector2(2, 2)); Host.Run(0.5f); }
		for (int i = 0; i < 90 && !game.game_running; i++) {
			Host.Step();
			foreach (GameObject go in Host.Objects().Where(g => g.name.StartsWith("label_getset")))
				if (!countdown.Contains(go.GetComponent<SpriteText>().text)) countdown.Add(go.GetComponent<SpriteText>().text);
		}
		Assert.True(game.game_running);
		return game;
	}

	[Fact]
	public void RunWithPickupCheckpointAndLostLivesToResultsThenCheckpointOffered() {
		Play.Boot();
		Host.LoadScene("circo");
		List<string> countdown = new List<string>();
		CircoGameController game = start(countdown);
		Assert.Equal(new[] { "3", "2", "1", "{ya}" }, countdown);
		Assert.Contains(Host.Find("GlobalSound").GetComponents<AudioSource>(), a => a.clip.name == "musica_circo_con_ambient" && a.isPlaying);
		Assert.Equal(5, game.lives);

		// A jump at the first checkpoint passes the pickup and lands on it.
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

		// Long jumps into the pit take the other lives.
		for (int lives = 3; lives >= 0; lives--) {
			Host.Tap(rightEdge);
			Host.Run(3.5f);
			Assert.Equal(lives, game.lives);
		}
		Host.Run(1f);
		GameObject res = Host.Find("resultados");
		Assert.Equal("{obtenidos}", CLib.findChildOfType<SpriteText>(res, "stat1").text);
		Assert.Equal("1", CLib.findChildOfType<SpriteText>(res, "num_stat1").text);
		Assert.Equal("{distancia}", CLib.findChildOfType<SpriteText>(res, "stat2").text);
		int distancia = int.Parse(CLib.findChildOfType<SpriteText>(res, "num_stat2").text);
		Assert.InRange(distancia, 50, 150);
		Assert.Equal((1 + distancia).ToString(), CLib.findChildOfType<SpriteText>(res, "num_puntaje").text);
		Assert.Empty(Host.errors);

		// Played again, the start offers the saved checkpoint; choosing it starts the run there.
		Host.Tap(Host.ScreenPoint(CLib.findChild(res, "otravez", true)));
		Host.Run(3f);
		CircoCheckpointGUI menu = Object.FindObjectOfType<CircoCheckpointGUI>();
		Assert.True(menu.titulo.activeSelf);
		Assert.Equal(new[] { "inicio", "checkpoint1" }, menu.botones.Where(b => b.activeSelf).Select(b => b.name));
		Host.Tap(Host.ScreenPoint(menu.botones[1]));
		Host.Run(1f);
		Assert.InRange(player.transform.position.x, 9.5f, 10.5f);
		Assert.NotNull(Host.Find("shencam"));
		Assert.Empty(Host.errors);
	}
}

using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class CircoScratch {
	ITestOutputHelper o; public CircoScratch(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Scratch() {
		Play.Boot();
		Host.LoadScene("circo");
		CircoGameController game = Object.FindObjectOfType<CircoGameController>();
		Host.Run(3f);
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) { Host.Tap(new Vector2(2, 2)); Host.Run(0.5f); }
		for (int i = 0; i < 90 && !game.game_running; i++) Host.Step();
		GameObject p = Host.Find("player");
		CircoPlayerController pc = p.GetComponent<CircoPlayerController>();
		Host.Tap(Host.ScreenPoint(Host.Find("checkpoint1"))); Host.Run(2.5f);
		o.WriteLine("at " + p.transform.position + " score " + game.score);
		Host.Tap(Host.ScreenPoint(Host.Find("cama1")));
		for (int i = 0; i < 60; i++) { Host.Run(0.25f); if (i % 4 == 0 && Host.Find("cama1")) Host.Tap(Host.ScreenPoint(Host.Find("cama1"))); o.WriteLine(i * 0.25f + " " + p.transform.position + " v " + p.rigidbody.velocity + " g " + pc.isGrabbed + " lives " + game.lives + " score " + game.score + " objs " + string.Join(",", Host.Objects().Where(g => g.name.StartsWith("cama")).Select(g => g.name + g.transform.position)) + " cam " + Camera.main.transform.position); }
		o.WriteLine("errors " + string.Join("\n", Host.errors));
		o.WriteLine(string.Join("\n", Host.logs));
	}
}

using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
public class GomeraDebug {
	ITestOutputHelper o;
	public GomeraDebug(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Dbg() {
		Play.Boot();
		Host.LoadScene("gomera");
		Host.Run(1);
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) { Host.Tap(new Vector2(100, 100)); Host.Run(1); }
		var game = CGameController.find<GomeraConfigBuilderLinear>();
		game.lives = 1000;
		GameObject ufo = null;
		for (int i = 0; i < 1500 && !ufo; i++) { Host.Step(); ufo = Host.Find("ufo"); }
		o.WriteLine("ufo at " + Time.time + " " + ufo.transform.position);
		Host.Run(3);
		o.WriteLine("ufo " + ufo.transform.position + " " + ufo.transform.GetChild(0).eulerAngles);
		Host.Run(0.5f);
		Vector2 p = Host.ScreenPoint(Host.Find("gomera"));
		Host.Touch(p, p - new Vector2(0, 8), 6);
		Host.Step(8);
		GameObject b = Host.Objects().Last(g => g.name == "bola");
		ufo.transform.position = b.transform.position + b.rigidbody.velocity * 0.2f;
		Host.Step(10);
		o.WriteLine("ufo alive " + (bool)ufo + " score " + game.score + " " + string.Join(",", Host.logs.Where(l => l.StartsWith("using"))));
		foreach (var e in Host.errors) o.WriteLine(e.ToString());
	}
}

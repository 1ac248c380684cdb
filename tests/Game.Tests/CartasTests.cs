using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The cards game: the canons fire a card every second, and a card dragged and let go flies on.
public class CartasTests {
	static void start() {
		Play.Boot();
		Host.LoadScene("cartas");
		CartasGameController game = CGameController.find<CartasGameController>();
		for (int i = 0; i < 10 && !game.game_running; i++) { Host.Tap(new Vector2(10, 10)); Host.Run(1); }
		Assert.True(game.game_running);
	}

	static GameObject[] cards() { return Host.Objects().Where(g => g.GetComponent<CartasDrag>()).ToArray(); }

	[Fact]
	public void CanonsFireACardEverySecond() {
		start();
		Canon[] canons = Object.FindObjectsOfType(typeof(Canon)).Cast<Canon>().ToArray();
		HashSet<GameObject> seen = new HashSet<GameObject>();
		List<float> times = new List<float>();
		while (times.Count < 4) {
			Host.Step();
			foreach (GameObject c in cards().Where(seen.Add)) {
				// Seen the frame it is fired: where a canon stands, going its way with a force of 4 to 7.
				Canon k = canons.First(x => x.transform.position == c.transform.position);
				Vector3 v = c.rigidbody.velocity;
				Assert.True(Vector3.Angle(v, k.transform.forward) < 0.01f);
				Assert.InRange(v.magnitude, 4f, 7f);
				times.Add(Time.time);
			}
		}
		for (int i = 1; i < times.Count; i++) Assert.Equal(1f, times[i] - times[i - 1], 1);
		Assert.Equal(0.4f, Time.timeScale);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void ACardDraggedAndLetGoFliesAsTheDragGaveIt() {
		start();
		while (cards().Length == 0) Host.Step();
		Host.Step(10);
		GameObject card = cards()[0];
		Vector2 p = Host.ScreenPoint(card);
		Host.Touch(p, p + new Vector2(60, 40), 6);
		Host.Step();
		Assert.True(card.rigidbody.isKinematic);
		List<Vector3> path = new List<Vector3>();
		for (int i = 0; i < 6; i++) { Host.Step(); path.Add(card.transform.position); }
		Assert.True(path[5].x > path[0].x && path[5].y > path[0].y);

		// Let go: it takes three times the way it was dragged lately, per second.
		Host.Step();
		Assert.False(card.rigidbody.isKinematic);
		Vector3 v = card.rigidbody.velocity, from = card.transform.position;
		Assert.True(Vector3.Distance((path[5] - path[0]) * 3, v) < 0.01f, v + " from the drag " + (path[5] - path[0]));
		float t = Time.time;
		Host.Step(10);
		Assert.InRange(card.transform.position.x - from.x, v.x * (Time.time - t - 0.02f), v.x * (Time.time - t + 0.02f));
		Assert.True(card.transform.position.y > from.y);
		Assert.Empty(Host.errors);
	}
}

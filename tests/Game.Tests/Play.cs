using System.IO;
using UnityEngine;

// Starts the game as the player does, with its saved data in a folder of its own.
public class Play {
	public string data = Path.Combine(Path.GetTempPath(), "gametest" + System.Guid.NewGuid().ToString("N"));
	public string resources = Host.resources;

	public static Play Boot() {
		Play p = new Play();
		Host.echo = false;
		Player.Boot(p.data);
		return p;
	}

	// The player started again on the same saved data.
	public void Restart() {
		Player.Boot(data);
	}
}

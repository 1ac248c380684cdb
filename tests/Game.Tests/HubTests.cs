using UnityEngine;
using Xunit;

// The neighbourhood hub: the first visit's dialogue, tap-to-walk, marker areas, doors and spawn points.
public class HubTests {
	static GameObject personaje() { return Object.FindObjectOfType<VecindadGameController>().getPersonaje(); }
	static string said() { return Host.Find("chombras").GetComponentsInChildren<SpriteText>()[0].text; }
	static void tapPage() { Host.Tap(new Vector2(2, 2)); Host.Run(0.5f); }
	static void walk(Vector2 screen) { Host.Tap(screen); Host.Run(4.5f); }

	[Fact]
	public void FirstVisitDialogueThenADoorToTheMinigame() {
		Play p = Play.Boot();
		ChavoGameData.setTickets(120);
		ChavoGameData.save();
		Player.Boot(p.data);
		Host.LoadScene("vecindad");
		Host.Run(2.6f);
		Assert.True(Talkie.playing_talkie);
		Assert.NotNull(Host.Find("charchavo"));

		// A tap shows the whole page, the next one turns it, up to Quico's question.
		for (int i = 0; i < 20 && Player.Find("Si") == null; i++) tapPage();
		Assert.NotNull(Host.Find("charquico"));
		Assert.Equal("Quieres que te explique como jugar?", said());
		Host.Tap(Host.ScreenPoint(Player.Find("Si")));
		Host.Run(2f);
		Assert.Equal("0", Talkie.getValue("explicar"));
		Assert.StartsWith("Camina hasta una puerta", said());
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) tapPage();
		Assert.False(Talkie.playing_talkie);
		Assert.Equal("120", Host.Find("lbl_tickets").GetComponent<SpriteText>().text);

		walk(Host.ScreenPoint(Host.Find("puerta_sball")));
		Assert.Equal("sball", ChavoGameData.info.getString("spawn_point"));
		Assert.Equal("sball", FlowController.obj.getValue("scene", null));
		Host.Run(3f);
		Assert.Equal("sball", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void AreaTurnsItsCharacterAndAReturnSpawnsAtTheSavedPoint() {
		Play.Boot();
		ChavoGameData.info.addString("vecindad.first_load", "f");
		Host.LoadScene("vecindad");
		Host.Step(2);
		Assert.Equal(new Vector3(0, 0.01f, 0), personaje().transform.position);
		Camera general = CameraManager.obj().current;

		walk(Host.ScreenPoint(Host.Find("npc_quico")));
		Sprite8Way quico = Host.Find("npc_quico").GetComponent<Sprite8Way>();
		Camera close = CameraManager.obj().current;
		Assert.Equal("cam(Clone)", close.name);
		Assert.Equal(50, close.fieldOfView); // zoomed in from the general camera's 60
		Assert.True(quico.in_area);
		Assert.InRange(quico.lookat_angle_temp, 90f, 180f);
		Assert.Equal("quico", ChavoGameData.info.getString("spawn_point"));

		walk(close.WorldToScreenPoint(new Vector3(-0.5f, 0, 3)));
		Assert.Same(general, CameraManager.obj().current);
		Assert.False(quico.in_area);

		walk(Host.ScreenPoint(Host.Find("puerta_sball")));
		Host.Run(3f);
		FlowController.obj.handleEvent("salir");
		Host.Run(3f);
		Assert.Equal("vecindad", Application.loadedLevelName);
		Assert.Equal(new Vector3(6, 0.01f, 11), personaje().transform.position);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void StartPlaysAnyOfTheAmbientSounds() {
		Play.Boot();
		ChavoGameData.info.addString("vecindad.first_load", "f");
		bool first = false;
		for (int i = 0; i < 30 && !first; i++) {
			Host.LoadScene("vecindad");
			first = Object.FindObjectOfType<VecindadGameController>().GetComponent<AudioSource>().clip.name == "ambiente0";
		}
		Assert.True(first);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void ZoneCameraBecomesTheGeneralOneAndLooksAtThePlayer() {
		Play.Boot();
		Host.LoadScene("baldio");
		Host.Run(3f);
		for (int i = 0; i < 10 && Talkie.playing_talkie; i++) tapPage();

		walk(Host.ScreenPoint(Host.Find("zona_furioso")));
		Camera zona = CameraManager.obj().current;
		Assert.Equal("cam_zona(Clone)", zona.name);
		Assert.InRange(Vector3.Angle(zona.transform.forward, personaje().transform.position - zona.transform.position), 0f, 1f);

		// Leaving another area goes back to the zone's camera.
		walk(Host.ScreenPoint(Host.Find("npc_nionio")));
		Assert.Equal("cam(Clone)", CameraManager.obj().current.name);
		walk(CameraManager.obj().current.WorldToScreenPoint(new Vector3(1, 0, 6)));
		Assert.Same(zona, CameraManager.obj().current);
		Assert.Empty(Host.errors);
	}
}

using UnityEngine;
using Xunit;

// The title and its menus, the scene flow, save data, language and the credits, from the title scene.
public class TitleTests {
	// The title, waited through until a tap shows the play menu.
	internal static void menu() {
		Host.Run(2f);
		tap("sbtitle");
	}

	internal static void tap(string name) {
		Host.Tap(Host.ScreenPoint(Host.Find(name)));
		Host.Run(0.5f);
	}

	// The flow's current state, read as its scene (a state and its scene share the name).
	static string state() { return FlowController.obj.getValue("scene", null); }

	static string title() { return Host.Find("btitulo").GetComponent<SpriteText>().text; }

	[Fact]
	public void JugarGoesToTheIntroFirstThenToTheSavedPlace() {
		Play.Boot();
		Host.LoadScene("splash");
		menu();
		tap("jugar");
		Assert.Contains("state: splash, event: intro, new state: vecindad", Host.logs);
		Assert.Equal("vecindad", state());

		// Back on the title (the hub's salir), jugar now goes by the spawn point.
		FlowController.obj.handleEvent("salir");
		menu();
		tap("jugar");
		Assert.Contains("state: splash, event: vecindad, new state: vecindad", Host.logs);
		ChavoGameData.info.addString("spawn_point", "furioso");
		FlowController.obj.handleEvent("salir");
		menu();
		tap("jugar");
		Assert.Equal("baldio", state());
	}

	[Fact]
	public void LanguageChangeReloadsTheTitleAndOutlivesARestart() {
		Play p = Play.Boot();
		Host.LoadScene("splash");
		menu();
		tap("opciones");
		tap("idioma");
		tap("idioma1");
		Host.Run(1f);
		Assert.Equal("Tap to start", title());

		p.Restart();
		Host.LoadScene("splash");
		Host.Run(1f);
		Assert.Equal("Tap to start", title());
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void BorraSiErasesTheProfileAndBorraNoKeepsIt() {
		Play.Boot();
		Host.LoadScene("splash");
		menu();
		ChavoGameData.setTickets(120);
		ChavoGameData.info.addString("gomera.first_load", "f");
		ChavoGameData.save();
		tap("opciones");
		tap("borrar");
		tap("borra_no");
		Assert.Equal(120, ChavoGameData.getTickets());

		tap("borrar");
		tap("borra_si");
		Assert.Equal(0, ChavoGameData.getTickets());
		Assert.Null(ChavoGameData.info.getString("gomera.first_load"));
		Assert.DoesNotContain("120", PlayerPrefs.GetString("defprofile"));
		Host.Run(1f);
		Assert.Contains("state: splash, event: borrar, new state: splash", Host.logs);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void CreditsScrollAndSalirReturnsToTheTitle() {
		Play.Boot();
		Host.LoadScene("splash");
		menu();
		tap("opciones");
		tap("info");
		Host.Run(1f);
		Assert.Equal("creditos", Application.loadedLevelName);
		Transform credits = Host.Find("credits").transform;
		float y = credits.position.y;
		Host.Run(1f);
		Assert.InRange(credits.position.y - y, 95f, 105f);

		tap("mail");
		Assert.Equal("mailto:info@studio.example?subject=saludos&cc=info%40studio.example", Host.opened_url);
		// Each value is escaped, reserved characters and all.
		FlowController.obj.initFlow().addString("default.subject", "dudas & ideas?");
		tap("mail");
		Assert.Equal("mailto:info@studio.example?subject=dudas%20%26%20ideas%3F&cc=info%40studio.example", Host.opened_url);
		tap("salir");
		Host.Run(1f);
		Assert.Equal("splash", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void BackFromThePlayMenuShowsTheTitleOnce() {
		Play.Boot();
		Host.LoadScene("splash");
		menu();
		Host.Key(KeyCode.Escape);
		Host.Run(2f);
		Assert.Equal("Toca para empezar", title());
		Assert.Single(Host.Objects(), g => g.name == "sprite_chavo");
		Assert.Single(Host.Objects(), g => g.name == "logo_chavo");
	}

	[Fact]
	public void FlowRefusesUnknownEventsFallsBackToDefaultAndPopsBack() {
		Play.Boot();
		Host.LoadScene("splash");
		menu();
		Assert.False(FlowController.obj.handleEvent("nada"));
		Assert.Equal("splash", state());

		tap("jugar");
		// The hub's options button `info`: vecindad has no e_info, default's leads to the credits.
		FlowController.obj.handleEvent("info");
		Host.Run(1f);
		Assert.Equal("creditos", state());
		// The credits' salir is `pop`: back to the hub, not to default's e_salir (the title).
		Host.Key(KeyCode.Escape);
		Host.Run(1f);
		Assert.Equal("vecindad", state());
	}
}

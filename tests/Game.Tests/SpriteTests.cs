using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The GUI kit: GFactory's overlays built from the sprite prefabs, and a sprite's state machine.
public class SpriteTests {
	class Listener : CGUIListener {
		public List<string> got = new List<string>();
		public override bool handleMessage(string msg) { got.Add(msg); return true; }
	}

	static int quads(Component c) { return c.GetComponent<MeshFilter>().sharedMesh.vertexCount / 4; }
	static float alpha(Component c) { return c.GetComponent<MeshFilter>().sharedMesh.colors[0].a; }

	[Fact]
	public void TitleBarsAndIntroShowTheirFramesAndTexts() {
		Play.Boot();
		GFactory.showIntro(true, false);
		SpriteBuilder top = GFactory.title_top(true, true, false, "Menu principal");
		SpriteBuilder bottom = GFactory.title_bottom(true, true, false, "Toca para empezar", null);
		Host.Step(2);

		SpriteArea screen = Host.Find("sprites").GetComponent<SpriteArea>();
		SpriteBuilder chavo = Host.Find("sprite_chavo").GetComponent<SpriteBuilder>();
		Assert.Equal(0, chavo.last_frame);
		Assert.Equal(1, Host.Find("logo_chavo").GetComponent<SpriteBuilder>().last_frame);
		Assert.Equal(screen.worldCoordinate(8).y, chavo.worldCoordinate(8).y, 2);

		// The bars are fondines' frames 0 and 1, at the top and the bottom of the screen.
		Assert.Equal(0, top.last_frame);
		Assert.Equal(1, bottom.last_frame);
		Assert.Equal(new Vector3(961, 133, 0), bottom.bounds.size);
		Assert.Equal(screen.worldCoordinate(2).y, top.worldCoordinate(2).y, 2);
		Assert.Equal(screen.worldCoordinate(8).y, bottom.worldCoordinate(8).y, 2);

		// One glyph quad a letter, spaces left out, the label ending at the bar's right side.
		SpriteText label = bottom.GetComponentInChildren<SpriteText>();
		Assert.Equal("Toca para empezar", label.text);
		Assert.Equal(15, quads(label));
		Assert.InRange(label.worldCoordinate(6).x, bottom.worldCoordinate(5).x, bottom.worldCoordinate(6).x);
		Assert.Equal(13, quads(top.GetComponentInChildren<SpriteText>()));

		GFactory.title_top(true, true, false, "Opciones");
		Assert.Equal(8, quads(top.GetComponentInChildren<SpriteText>()));
	}

	[Fact]
	public void OverlaysFadeToTheirAlphaWhilePaused() {
		Play.Boot();
		CLib.pause();
		GFactory.fader(true);
		Host.Run(0.2f);
		SpriteBuilder dim = Host.Find("fade").GetComponent<SpriteBuilder>();
		Assert.InRange(alpha(dim), 0.2f, 0.6f);
		Host.Run(0.3f);
		Assert.Equal(0.8f, alpha(dim), 3);

		GFactory.filter(true);
		GFactory.fader(false);
		Host.Run(1.1f);
		Assert.Equal(0f, alpha(dim), 3);
		Assert.Equal(1f, alpha(Host.Find("filter").GetComponent<SpriteBuilder>()), 3);
	}

	[Fact]
	public void ButtonStateTakesOnlyTheEventsOfItsData() {
		Play.Boot();
		Listener listener = new GameObject("listener").AddComponent<Listener>();
		BotonGenerico button = BotonGenerico.build(GFactory.azul, "jugar", GFactory.font1, 5, "Jugar");
		Host.Step(1);
		SpriteState state = button.GetComponent<SpriteState>();

		Assert.False(state.handle("pegar"));
		Assert.Empty(listener.got);
		Assert.True(state.handle("click"));
		Assert.True(state.handle("click"));
		Assert.Equal(new[] { "jugar", "jugar" }, listener.got);
	}
}

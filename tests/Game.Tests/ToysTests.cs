using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The standalone scenes: letters, the voice recorder and the arrow toy.
public class ToysTests {
	[Fact]
	public void LetterSolvedByTouchingItsDots() {
		Play.Boot();
		Host.LoadScene("letras");
		Host.Step();
		GameObject letra = Host.Find("letra_l");
		Vector2[] dots = letra.GetComponentsInChildren<SphereCollider>().Select(c => Host.ScreenPoint(c.gameObject)).ToArray();
		foreach (Vector2 p in dots) Host.Tap(p);
		Host.Step(2 * dots.Length);
		Assert.Empty(letra.GetComponentsInChildren<SphereCollider>());

		Host.Run(1.1f);
		Assert.Equal("solucion", letra.renderer.sharedMaterial.name);
		Assert.False(Camera.main.GetComponent<dibujo>().show);

		// A stroke begun before the reload goes on after it.
		Host.Touch(new Vector2(10, 10), new Vector2(10, 200), 120);
		Host.Run(4.1f);
		Assert.False(letra);
		Assert.NotNull(Host.Find("letra_o"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void RecordingSavedAndPlayedBackFromTheFile() {
		string data = Play.Boot().data;
		Host.LoadScene("grabadora");
		Host.Step();
		Assert.Null(Host.Find("play"));
		Host.Tap(Host.ScreenPoint(Host.Find("record")));
		Host.Run(3.5f);
		string file = data + "/grabacion.raw";
		Assert.Equal(3 * 8000 * 4, new FileInfo(file).Length);

		float[] voice = { 0.5f, -0.25f, 1f };
		File.WriteAllBytes(file, voice.SelectMany(BitConverter.GetBytes).ToArray());
		Host.Tap(Host.ScreenPoint(Host.Find("play")));
		Host.Step(2);
		AudioSource aso = Host.Find("grabadora").GetComponent<AudioSource>();
		float[] heard = new float[aso.clip.samples];
		aso.clip.GetData(heard, 0);
		Assert.Equal(voice, heard);
	}

	[Fact]
	public void ArrowFiredByADrag() {
		Play.Boot();
		Host.LoadScene("flecha");
		Host.Touch(new Vector2(240, 200), new Vector2(200, 100), 5);
		Host.Step(10);
		Rigidbody flecha = Host.Find("flecha").GetComponent<Rigidbody>();
		Assert.True(flecha.velocity.z > 0);
		Assert.True(flecha.transform.position.z > 1);
	}
}

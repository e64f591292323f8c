/*
 * Runs Controle on tagged objects and an all group, checking each layer's drift and scale per
 * side, the effect of speed, tilt and side messages, and that the side saved in PlayerPrefs comes
 * back at Start. Expected numbers take 60 frames as one second.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ControleTest : SceneTest
{
	private Controle controle;

	private readonly Transform anjo, mo, cenario;

	private readonly Transform[] raio;

	private readonly GameObject all;

	/// <summary>The objects Controle looks up by tag, the `all` group handed in, side 1 saved, Start once.</summary>
	public ControleTest()
	{
		anjo = Tagged("anjo");
		mo = Tagged("mo");
		cenario = Tagged("cenario");
		raio = new[] { Tagged("raio"), Tagged("raio") };
		all = new GameObject("all");
		// Saved first, so the constructor's Controle starts on side 1.
		PlayerPrefs.SetInt("lado", 1);
		controle = Start();
	}

	private static Transform Tagged(string tag)
	{
		return new GameObject(tag) { tag = tag }.transform;
	}

	private Controle Start()
	{
		Controle started = Add<Controle>();
		started.all = all;
		started.Start();
		return started;
	}

	[Fact]
	public void LayersDriftAtTheirOwnRatesAndShrinkOnSide1()
	{
		Frames(60, controle.Update);
		Assert.Equal(-0.3, anjo.position.x, 4);
		Assert.Equal(-0.45, mo.position.x, 4);
		Assert.Equal(-0.08, cenario.position.x, 4);
		Assert.Equal(-0.52, raio[0].position.x, 4);
		Assert.Equal(-0.52, raio[1].position.x, 4);
		// Side 1 shrinks anjo by 0.006 a second, mo by 0.3/40 and raio by 0.3/42, while cenario
		// keeps scale 1.
		Assert.Equal(0.994, anjo.localScale.x, 4);
		Assert.Equal(0.994, anjo.localScale.z, 4);
		Assert.Equal(1 - 0.3 / 40, mo.localScale.z, 4);
		Assert.Equal(1 - 0.3 / 42, raio[1].localScale.x, 4);
		Assert.Equal(new Vector3(1, 1, 1), cenario.localScale);
	}

	[Fact]
	public void AnjoTurnsAtEachBoundOnEitherSide()
	{
		controle.moveBack("speed4");
		float least = 0, most = 0;
		// Fifteen seconds at speed4 must reach about -4 and +4 in x, so anjo turns back at each
		// bound.
		for (int frame = 0; frame < 900; frame++)
		{
			Frames(1, controle.Update);
			least = System.Math.Min(least, anjo.position.x);
			most = System.Math.Max(most, anjo.position.x);
		}
		Assert.InRange(least, -4.03f, -3.97f);
		Assert.InRange(most, 3.97f, 4.03f);
	}

	[Fact]
	public void SpeedMessagesSetHowFarThingsMove()
	{
		controle.moveBack("speed3");
		controle.moveBack("speed9");
		Frames(1, controle.Update);
		// speed3 then speed9 move anjo -0.01 in one frame; after speed0 it stays there, even with
		// lado set straight to 2.
		Assert.Equal(-0.01, anjo.position.x, 4);
		controle.moveBack("speed0");
		Frames(1, controle.Update);
		controle.lado = 2;
		Frames(1, controle.Update);
		Assert.Equal(-0.01, anjo.position.x, 4);
		Assert.Equal(-0.0125, mo.position.x, 4);
		Assert.Equal(1 - 0.6 / 60 / 42, raio[0].localScale.z, 5);
	}

	[Fact]
	public void TiltEasesTheGroupAndTurnsOff()
	{
		Input.acceleration = new Vector3(0, -1, 0);
		Frames(1, controle.Update);
		Assert.Equal(0.5 / 60, all.transform.localRotation.x, 5);
		controle.rotDevice("3");
		Frames(1, controle.Update);
		Assert.NotEqual(0, all.transform.localRotation.x);
		controle.rotDevice("2");
		Frames(1, controle.Update);
		Assert.Equal(new Quaternion(0, 0, 0, 1), all.transform.localRotation);
	}

	/// <summary>
	/// After 600 frames the components sit exactly at bounds that differ by direction: x settles at
	/// 0.04 one way and -0.1 the other.
	/// </summary>
	[Theory]
	[InlineData(3, -4, 0.08f, 0.04f)]
	[InlineData(-3, 4, -0.08f, -0.1f)]
	public void EasedTiltStaysWithinItsBounds(float x, float y, float turnY, float turnX)
	{
		Input.acceleration = new Vector3(x, y, 0);
		Frames(600, controle.Update);
		Assert.Equal(turnY, all.transform.localRotation.y);
		Assert.Equal(turnX, all.transform.localRotation.x);
	}

	[Fact]
	public void SideIsMirroredSavedAndReadBackAtStart()
	{
		// No file means side 1; trocaLado 2 mirrors the group and saves 2 for the next Start, and
		// side 2 moves and scales anjo opposite to side 1.
		File.Delete("PlayerPrefs.txt");
		Assert.Equal(1, Start().lado);
		controle.trocaLado("2");
		Assert.Equal(-1, all.transform.localScale.x);
		controle = Start();
		Assert.Equal(2, controle.lado);
		Frames(60, controle.Update);
		Assert.Equal(0.3, anjo.position.x, 4);
		Assert.Equal(1.006, anjo.localScale.x, 4);
		controle.trocaLado("1");
		Assert.Equal(1, all.transform.localScale.x);
		Assert.Equal(1, Start().lado);
	}
}

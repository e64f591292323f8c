using UnityEngine;
using Xunit;

public class ControleTest : SceneTest
{
	private readonly Controle controle;

	private readonly Transform anjo;

	/// <summary>The objects Controle looks up by tag, the `all` group handed in, side 1 saved, Start once.</summary>
	public ControleTest()
	{
		anjo = new GameObject("anjo") { tag = "anjo" }.transform;
		new GameObject("mo") { tag = "mo" };
		new GameObject("cenario") { tag = "cenario" };
		new GameObject("raio") { tag = "raio" };
		new GameObject("raio") { tag = "raio" };
		controle = Add<Controle>();
		controle.all = new GameObject("all");
		PlayerPrefs.SetInt("lado", 1);
		controle.Start();
	}

	[Fact]
	public void AnjoTurnsAtEachBoundOnEitherSide()
	{
		controle.moveBack("speed4");
		float least = 0, most = 0;
		for (int frame = 0; frame < 900; frame++)
		{
			Frames(1, controle.Update);
			least = System.Math.Min(least, anjo.position.x);
			most = System.Math.Max(most, anjo.position.x);
		}
		Assert.InRange(least, -4.03f, -3.97f);
		Assert.InRange(most, 3.97f, 4.03f);
	}
}

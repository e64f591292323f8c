/*
 * Checks two scripts on a plane whose MeshFilter holds a rest mesh: Waterr lifts vertices by sine
 * waves of time and rest position, and Waterr1 eases testeee into rotacao, bends vertices by it,
 * sets speed and writes a readout; both are expected to leave a trigger MeshCollider by the
 * frame's end.
 */
using System;
using UnityEngine;
using Xunit;

public class WaterTest : SceneTest
{
	/// <summary>A water plane: its mesh in a MeshFilter and the script beside it.</summary>
	private static T Water<T>(params Vector3[] rest) where T : MonoBehaviour
	{
		GameObject plane = new GameObject("water");
		((MeshFilter) plane.AddComponent(typeof(MeshFilter))).mesh = new Mesh { vertices = rest };
		return (T) plane.AddComponent(typeof(T));
	}

	private static Waterr1 TiltWater(params Vector3[] rest)
	{
		Waterr1 water = Water<Waterr1>(rest);
		water.texto = (GUIText) new GameObject("texto").AddComponent(typeof(GUIText));
		return water;
	}

	private static Vector3[] Vertices(Component water)
	{
		return ((MeshFilter) water.GetComponent(typeof(MeshFilter))).mesh.vertices;
	}

	/// <summary>The collider that the water rebuilt, there at the frame's end.</summary>
	private static bool HasTrigger(Component water)
	{
		return ((MeshCollider) water.GetComponent(typeof(MeshCollider)))?.isTrigger == true;
	}

	/// <summary>
	/// sin(t × speed + a + b) × height, with t the time after the frames run, 2/60 for two.
	/// </summary>
	private static double Wave(float t, float speed, float a, float b, float height)
	{
		return Math.Sin(t * speed + a + b) * height;
	}

	[Fact]
	public void WaterRisesFromItsRestShapeAndRebuildsItsTrigger()
	{
		Waterr water = Water<Waterr>(new Vector3(1, 0.5f, 2), new Vector3(-3, 0, 1));
		water.useOriginal = true;
		water.gameObject.AddComponent(typeof(MeshCollider));
		water.Start();
		Assert.Equal("2" + Environment.NewLine + "2" + Environment.NewLine, Printed(() => Frames(2, water.Update)));
		float t = 2f / 60;
		// Vertex (1, 0.5, 2) gets one wave phased 3.5, its x + y + z, of height 10, over its rest
		// y 0.5.
		Assert.Equal(0.5 + Wave(t, 1, 1, 2.5f, 10), Vertices(water)[0].y, 4);
		Assert.Equal(Wave(t, 1, -3, 1, 10), Vertices(water)[1].y, 4);
		Assert.True(HasTrigger(water));
		Printed(() => Frames(1, water.Update));
		Assert.True(HasTrigger(water));
	}

	[Fact]
	public void WithoutUseOriginalTwoHalfWavesAdd()
	{
		Waterr water = Water<Waterr>(new Vector3(1, 0.5f, 2));
		water.Start();
		Printed(() => Frames(2, water.Update));
		float t = 2f / 60;
		// Here each vertex gets two waves of height 5, one phased by x + y and one by z + y.
		Assert.Equal(0.5 + Wave(t, 1, 1, 0.5f, 5) + Wave(t, 1, 2, 0.5f, 5), Vertices(water)[0].y, 4);
	}

	[Fact]
	public void TiltWaterSpeedsUpBendsInBandsAndShowsItsReadout()
	{
		Waterr1 water = TiltWater(new Vector3(3, 0, 0), new Vector3(-3, 0, 1), new Vector3(0, 0, 2));
		water.testeee = -0.01f;
		water.Start();
		Frames(2, water.Update);
		Assert.True(HasTrigger(water));
		Assert.Equal("aceleração : -0.01 speed : 3.5", water.texto.text);
		// rotacao eases by 1/60 of the gap to testeee each frame, then is scaled by 10.
		double eased = -0.01 / 60;
		eased += (-0.01 - eased) / 60;
		float r = water.rotacao;
		Assert.Equal(eased * 10, r, 6);
		float t = 2f / 60;
		Vector3[] bent = Vertices(water);
		// Two waves at speed 3.5 and height 0.25, phased by x and by z, plus rotacao times 12 at x
		// 3, -10 at x -3 and 1 at x 0.
		Assert.Equal(Wave(t, 3.5f, 3, 0, 0.25f) + Wave(t, 3.5f, 0, 0, 0.25f) + 12 * r, bent[0].y, 4);
		Assert.Equal(Wave(t, 3.5f, -3, 0, 0.25f) + Wave(t, 3.5f, 1, 0, 0.25f) - 10 * r, bent[1].y, 4);
		Assert.Equal(Wave(t, 3.5f, 0, 0, 0.25f) + Wave(t, 3.5f, 2, 0, 0.25f) + r, bent[2].y, 4);
		Input.keyDown = KeyCode.Space;
		Assert.Contains("X: 3 Z : 0", Printed(() => Frames(1, water.Update)));
	}

	[Fact]
	public void TiltWaterSlowsForGoodOncePastNovoInicio()
	{
		Waterr1 water = TiltWater(new Vector3(0, 0, 0));
		water.testeee = 0.05f;
		water.Start();
		// A tilt of 0.05 for 61 frames brings speed to 1 and novoInicio to 0.01; -0.01 then drops
		// speed to 0.
		Frames(61, water.Update);
		Assert.Equal(1, water.speed, 3);
		Assert.Equal(0.01, water.novoInicio, 3);
		water.testeee = -0.01f;
		Frames(60, water.Update);
		Assert.Equal(0, water.speed, 3);
	}
}

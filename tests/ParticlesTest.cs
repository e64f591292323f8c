/*
 * Checks that Particles copies its prefab into a row, one copy after the first frame and sixteen
 * after 31, at x -8 to 7 and z -7.5.
 */
using UnityEngine;
using Xunit;

public class ParticlesTest : SceneTest
{
	[Fact]
	public void SixteenCopiesOneAFrameInARow()
	{
		GameObject prefab = new GameObject("particula") { tag = "particula" };
		// Out of the scene, so the tag search counts only copies.
		UnityEngine.Object.DestroyImmediate(prefab);
		Particles particles = Add<Particles>();
		particles.particles = prefab;
		particles.Start();
		Frames(1, particles.Update);
		Assert.Single(GameObject.FindGameObjectsWithTag("particula"));
		Frames(30, particles.Update);
		GameObject[] copies = GameObject.FindGameObjectsWithTag("particula");
		Assert.Equal(16, copies.Length);
		for (int i = 0; i < 16; i++)
		{
			Vector3 at = copies[i].transform.position;
			Assert.Equal(i - 8, at.x);
			Assert.Equal(-7.5f, at.z);
			Assert.InRange(at.y, i == 0 ? 0 : -2, i == 0 ? 0 : 5);
		}
	}
}

/*
 * Checks a Cube with speed 2 in an otherwise empty scene. Its first frame prints the start
 * position. Over the next 330 frames, each change of direcao is logged with the y and z, rounded
 * to whole units, where that change happened.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CubeTest : SceneTest
{
	[Fact]
	public void CubeWalksTheSquareLegByLegAndPrintsWhereItIs()
	{
		Cube cube = Add<Cube>();
		cube.speed = 2;
		cube.Start();
		Assert.Equal("(0, 0, 0)" + Environment.NewLine, Printed(() => Frames(1, cube.Update)));
		// Where each leg begins: down z, up y, up z, down y, then down z again.
		List<string> legs = new List<string> { "0 0 0" };
		// Printed holds back what Update prints during the walk, so it stays off the test output.
		Printed(() =>
		{
			for (int frame = 0; frame < 330; frame++)
			{
				int leg = cube.direcao;
				Frames(1, cube.Update);
				if (cube.direcao != leg)
				{
					legs.Add(FormattableString.Invariant($"{cube.direcao} {(int) Math.Round(cube.transform.localPosition.y)} {(int) Math.Round(cube.transform.localPosition.z)}"));
				}
			}
		});
		Assert.Equal(new[] { "0 0 0", "1 0 -2", "2 2 -2", "3 2 2", "0 0 2" }, legs);
	}
}

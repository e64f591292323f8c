/*
 * Checks that touch coordinates sent as text turn the camera by their offset from the screen
 * centre once perform has been sent, and that the turn is capped.
 */
using System;
using UnityEngine;
using Xunit;

public class MouseLookTest : SceneTest
{
	private readonly MouseLook look;

	/// <summary>An 800 x 480 screen, the camera started at no turn.</summary>
	public MouseLookTest()
	{
		Screen.width = 800;
		Screen.height = 480;
		look = Add<MouseLook>();
		look.Start();
	}

	[Fact]
	public void TouchTurnsTheCameraUntilPerformTwo()
	{
		// Only 600 and 100 count: the expected turn uses offsets of 200 and 140 px from the 400,
		// 240 centre.
		look.recebeX("600.7");
		look.recebeY("100.2");
		Frames(1, look.Update);
		Assert.Equal(new Quaternion(0, 0, 0, 1), look.transform.rotation);
		look.perform("1");
		look.perform("3");
		Frames(1, look.Update);
		// 200 px right of centre turns 0.5 degrees about y, 140 px above it -0.35 about x
		Quaternion turn = look.transform.rotation;
		Assert.Equal(Math.Sin(0.25 * Math.PI / 180) * Math.Cos(0.175 * Math.PI / 180), turn.y, 6);
		Assert.Equal(-Math.Sin(0.175 * Math.PI / 180) * Math.Cos(0.25 * Math.PI / 180), turn.x, 6);
		Assert.Equal(0, turn.z);
		// perform 2 holds the rotation through ten frames.
		look.perform("2");
		Frames(10, look.Update);
		Assert.Equal(turn, look.transform.rotation);
	}

	/// <summary>
	/// After 600 frames the caps show: y stops at 0.1 to the right but at -0.2 to the left.
	/// </summary>
	[Theory]
	[InlineData("600", "100", 0.1f, -0.1f)]
	[InlineData("100", "400", -0.2f, 0.1f)]
	public void TurnStaysWithinItsBounds(string x, string y, float turnY, float turnX)
	{
		look.recebeX(x);
		look.recebeY(y);
		look.perform("1");
		Frames(600, look.Update);
		Assert.Equal(turnY, look.transform.rotation.y);
		Assert.Equal(turnX, look.transform.rotation.x);
	}
}

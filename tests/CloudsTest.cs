/*
 * Checks a cloud's edge: at x 20.1 it stays put through a frame, while at 20.2 it jumps to x -25
 * with y and z kept.
 */
using UnityEngine;
using Xunit;

public class CloudsTest : SceneTest
{
	[Fact]
	public void CloudPastTheEdgeJumpsBack()
	{
		Clouds cloud = Add<Clouds>();
		cloud.transform.position = new Vector3(20.1f, 3, 1);
		cloud.Start();
		Frames(1, cloud.Update);
		Assert.Equal(20.1f, cloud.transform.position.x);
		cloud.transform.position = new Vector3(20.2f, 3, 1);
		Frames(1, cloud.Update);
		Assert.Equal(new Vector3(-25, 3, 1), cloud.transform.position);
	}
}

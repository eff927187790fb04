/*
 * Runs the example program with the argument "1" and checks the printed positions, target
 * waypoints and speeds at frames 10 and 20.
 */
using System;
using System.IO;
using Xunit;

public class TrafficTests {
	[Fact]
	public void CarsSpawnDriveBrakeAndSpeedUpAgain() {
		var output = new StringWriter();
		Console.SetOut(output);
		typeof(Car).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "1" } });
		Assert.Contains("""
			frame 10: Car1 at <15, 0, 0> to WP1, speed 15
			frame 10: Car2 at <40, 0, 15> to WP2, speed 15
			frame 10: Car3 at <31.3, 0, 40> to WP3, speed 8
			frame 10: Car4 at <0, 0, 25> to WP0, speed 15
			frame 20: Car1
			""", output.ToString());
		// Car3, which drove at 8 at frame 10 while 8.7 units from WP2, is back at 15 by frame 20,
		// 22.3 units away.
		Assert.Contains("frame 20: Car3 at <17.7, 0, 40> to WP3, speed 15", output.ToString());
	}
}

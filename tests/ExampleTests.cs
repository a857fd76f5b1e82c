/*
 * Checks Example's text frames against one shared scene. xUnit builds a new instance for each
 * test, so the constructor runs an empty frame first, because the scene and the flags are static.
 */
using Xunit;
using static Example;

public class ExampleTests {
	static readonly MouseScrollInputController input = BuildScene();

	public ExampleTests() { Frame(input, ""); }

	[Fact]
	public void PadWalksUntilTheKnobIsFar() {
		Assert.Equal("knob -4.00 -2.80", Frame(input, "205 154 0 20"));
		Assert.Equal("knob -4.00 -2.60 forward", Frame(input, "205 170 0 20"));
		Assert.Equal("knob -4.00 -2.40 forward", Frame(input, "205 210 0 20;205 210 0 20"));
	}

	[Fact]
	public void TouchElsewhereStopsWalking() {
		Frame(input, "205 154 0 20;205 170 0 20");
		Assert.Equal("knob -4.00 -2.40 forward", Frame(input, "205 154 0 20;500 400 10 5"));
		// Through the stub camera, x -2000 maps to a world x of about -32.7, outside both
		// colliders, so the raycast hits nothing.
		Assert.Equal("knob -4.00 -3.00", Frame(input, "-2000 0 0 0"));
	}

	[Fact]
	public void LettingGoStopsWalking() {
		Frame(input, "205 154 0 20;205 170 0 20");
		Assert.Equal("knob -4.00 -3.00", Frame(input, ""));
	}

	[Theory]
	[InlineData("20 2", "knob -3.60 -2.96 right")]
	[InlineData("-20 2", "knob -4.40 -2.96 left")]
	[InlineData("2 -20", "knob -3.96 -3.40 back")]
	public void PushSetsTheDirection(string delta, string knob) {
		// Only the output of the second, identical frame is checked.
		Frame(input, "205 154 " + delta);
		Assert.Equal(knob, Frame(input, "205 154 " + delta));
	}
}

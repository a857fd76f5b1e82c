/*
 * Drives the input controller without an engine. BuildScene lays out a camera, a thumbpad collider
 * and a full-screen look collider, links the controller to the pad and sends Start to each. Frame
 * turns one text line into touches, sends Update, then reports the pad's position and whichever
 * FPSRigidBodyWalker flags are set. The controller and the static flags carry over from frame to
 * frame.
 */
using System;
using UnityEngine;
using static FPSRigidBodyWalker;

// Does the engine's part: builds the scene, then runs a frame for each line of input.
public static class Example {
	public static MouseScrollInputController BuildScene() {
		new GameObject { tag = "UICamera", transform = { position = new Vector3(0, 0, -10) } }.AddComponent<Camera>();
		// Through the stub camera, pixel (205,154) lands near the pad's centre: ((512-205),
		// (384-154)) times 10/768 is about (4.00, 3.00), which is subtracted from the camera's
		// (0,0).
		GameObject pad = new GameObject { tag = "Thumbpad", layer = 20, transform = { position = new Vector3(-4, -3, 0) } };
		pad.AddComponent<Collider>().radius = 0.5f;
		// The look area, behind the pad, covers the whole screen.
		new GameObject { layer = 20, transform = { position = new Vector3(0, 0, 20) } }.AddComponent<Collider>().radius = 10;
		MouseScrollInputController input = new GameObject().AddComponent<MouseScrollInputController>();
		input.thumbpadcontroller = pad.AddComponent<ThumbPadController>();
		pad.SendMessage("Start");
		input.gameObject.SendMessage("Start");
		return input;
	}

	public static string Frame(MouseScrollInputController input, string line) {
		Input.touches = Array.ConvertAll(line.Split(';', StringSplitOptions.RemoveEmptyEntries), touch => {
			// Each touch is four numbers, x y dx dy, parsed in the current culture; doubled spaces
			// or fewer than four numbers throw.
			float[] v = Array.ConvertAll(touch.Trim().Split(' '), float.Parse);
			return new Touch { position = new Vector2 { x = v[0], y = v[1] }, deltaPosition = new Vector2 { x = v[2], y = v[3] } };
		});
		input.gameObject.SendMessage("Update");
		// The ThumbPadController was added to the pad, so this is the pad's own position, reported
		// as the knob.
		Vector3 knob = input.thumbpadcontroller.transform.position;
		return $"knob {knob.x:F2} {knob.y:F2}" + (moveforward ? " forward" : "")
			+ (movebackward ? " back" : "") + (moveleft ? " left" : "") + (moveright ? " right" : "");
	}

	static void Main() {
		MouseScrollInputController input = BuildScene();
		for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Frame(input, line));
	}
}

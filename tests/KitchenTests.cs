/*
 * Each test builds a fresh kitchen and sends Start to it. The test then drives it through typed
 * commands or direct messages. It checks cameras, the chef's renderer and motor, the cursor lock,
 * the crosshair images and the printed GUI lines.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The scripts on the scene that the example builds, one job a test. One class, so that the tests,
// which share the engine's static state, run one at a time.
public class KitchenTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so each test starts from a newly built scene.
	/// Screen.lockCursor is static and is not reset by Build.
	/// </summary>
	readonly Kitchen kitchen = Kitchen.Build();

	public KitchenTests() {
		kitchen.Send("Start");
	}

	/// <summary>
	/// Finds by plain name, so an object that is inactive in the hierarchy gives null.
	/// </summary>
	static Camera CameraOf(string name) {
		return GameObject.Find(name).camera;
	}

	// This file's path when it was built.
	static string ThisFile([CallerFilePath] string path = null) {
		return path;
	}

	// What the command prints during its frame, the GUI lines among it.
	string Printed(string command) {
		// Output is captured only while the command runs, and the finally block restores the
		// console even if the command throws. The command's status string is returned, not
		// printed, so it is not in the capture.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			kitchen.Command(command);
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	[Theory]
	[InlineData("counter", "CounterCamera")]
	[InlineData("sink", "SinkCamera")]
	[InlineData("trash", "TrashCamera")]
	[InlineData("pantry", "PantryCamera")]
	[InlineData("stove", "StoveCamera")]
	[InlineData("fridge1", "FridgeCamera")]
	[InlineData("fridge2", "FridgeCamera")]
	[InlineData("freezer", "FreezerCamera")]
	[InlineData("exitdoor", "ExitCamera")]
	public void ApplianceClickSwapsToItsCloseUpAndBack(string appliance, string closeUp) {
		// One frame aims the eye at the appliance. The two clicks are then sent straight to it,
		// with no frame in between. The cursor lock is expected on for every appliance except the
		// sink.
		kitchen.Command("look " + appliance);
		GameObject chef = GameObject.Find("Chef!");
		GameObject.Find(appliance).SendMessage("OnMouseDown");
		Assert.False(CameraOf("Main Camera").enabled);
		Assert.True(CameraOf(closeUp).enabled);
		Assert.False(chef.renderer.enabled);
		Assert.False(chef.GetComponent<CharacterMotor>().enabled);
		Assert.Equal(appliance != "sink", Screen.lockCursor);

		GameObject.Find(appliance).SendMessage("OnMouseDown");
		Assert.True(CameraOf("Main Camera").enabled);
		Assert.False(CameraOf(closeUp).enabled);
		Assert.True(chef.renderer.enabled);
		Assert.True(chef.GetComponent<CharacterMotor>().enabled);
	}

	[Fact]
	public void ApplianceIgnoresClickWhenActiveCamIsNeitherView() {
		// With ActiveCam set to 2, a click is expected to leave the main camera on, the chef shown
		// and the motor on.
		GameObject.Find("counter").GetComponent<counterInteraction>().ActiveCam = 2;
		Assert.StartsWith("cameras on: Main Camera | chef shown: yes | motor: on", kitchen.Command("click counter"));
	}

	[Fact]
	public void EggClickHidesIt() {
		kitchen.Command("click eggPrefab");
		Assert.False(GameObject.Find("eggPrefab").renderer.enabled);
		// The editor attaches a script only when its file is named as its class.
		string script = GameObject.Find("eggPrefab").GetComponent<MonoBehaviour>().GetType().Name + ".cs";
		// The src folder is found relative to this test file's path. The script's file name comes
		// from the type of the first MonoBehaviour on the egg.
		Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "src", script)), script);
	}

	[Fact]
	public void ReticleRaycastStartsOnTheMainCameraAndDrawsTheCrosshair() {
		foreach(string closeUp in new[] { "SinkCamera", "TrashCamera", "CounterCamera", "PantryCamera", "StoveCamera", "FridgeCamera", "FreezerCamera", "ExitCamera" }) {
			Assert.False(CameraOf(closeUp).enabled, closeUp);
		}
		Assert.True(CameraOf("Main Camera").enabled);
		Assert.Equal("tempEgg", GameObject.Find("Main Camera").GetComponent<reticleRaycast>().tempEgg.name);

		// Reset so that the frame's own effect on the static cursor lock can be seen.
		Screen.lockCursor = false;
		// One frame of 10 seconds is expected to bring the timer from its start down to 290.00.
		Assert.Contains("timer: 290.00", kitchen.Command("wait 10"));
		Assert.True(Screen.lockCursor);

		string atAppliance = Printed("look stove");
		// (1920 - 32) / 2 = 944 and (1080 - 32) / 2 = 524, which centres the 32-pixel crosshair on
		// the 1920 by 1080 screen.
		Assert.Contains("GUI.DrawTexture crosshairInteract at (944, 524, 32, 32)", atAppliance);
		Assert.DoesNotContain("GUI.Label", atAppliance);
		string atEgg = Printed("look eggPrefab");
		Assert.Contains("GUI.DrawTexture crosshairInteract at (944, 524, 32, 32)", atEgg);
		Assert.Contains("GUI.Label \"This is a test. This is only a test.\"", atEgg);
		string atNothing = Printed("look");
		Assert.Contains("GUI.DrawTexture crosshairStandard at (944, 524, 32, 32)", atNothing);
		Assert.DoesNotContain("GUI.Label", atNothing);
	}

	[Fact]
	public void ReticleOverlaySwapsTheCrosshairImages() {
		kitchen.Command("look fridge2");
		Assert.True(GameObject.Find("crosshairImage_Interact").activeSelf);
		// Null means the standard image, or one of its parents, is inactive.
		Assert.Null(GameObject.Find("crosshairImage_Standard"));

		kitchen.Command("look");
		Assert.True(GameObject.Find("crosshairImage_Standard").activeSelf);
		Assert.Null(GameObject.Find("crosshairImage_Interact"));
	}

	[Fact]
	public void ProgressTrackerStartsTheStory() {
		ProgressTracker tracker = GameObject.Find("ProgressTracker").GetComponent<ProgressTracker>();
		Assert.Equal(1, tracker.storyProgress);
		Assert.Equal("Chef!", tracker.player.name);
	}

	[Fact]
	public void CommandsAreReadAndUnknownOnesSaidSo() {
		Assert.Equal("nowhere is not in the scene", kitchen.Command("click nowhere"));
		Assert.Equal("unknown command: dance", kitchen.Command("dance"));
		Assert.Equal("unknown command: wait soon", kitchen.Command("wait soon"));
		kitchen.Command("look trash");
		// Two frames of 1/60 s after Start give 300 - 2/60, which formats as 299.97. This agrees
		// with the 290.00 expected after a 10-second frame.
		Assert.Equal("cameras on: TrashCamera | chef shown: no | motor: off | timer: 299.97 | crosshair: interact",
			kitchen.Command("click trash"));
	}
}

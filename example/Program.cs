// The start: does the engine's part for the kitchen scripts, on the stand-in engine of stubs/. It
// builds the kitchen scene in code, sends the engine's messages and reads typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps its own list of the objects it makes. Send and Status walk that list, so messages and the
/// status line follow the order in which Build made the objects.
/// </summary>
public class Kitchen {

	/// <summary>
	/// Every object made through Make, in making order. This is why "cameras on" names cameras in
	/// the order Build created them.
	/// </summary>
	public readonly List<GameObject> scene = new List<GameObject>();
	/// <summary>
	/// The deltaTime for the next frame that Command runs. A "wait" command sets it, and each frame
	/// resets it to 1/60 s.
	/// </summary>
	float nextFrame = 1 / 60f;

	/// <summary>
	/// Start goes out once, to every object. Then each line read from standard input runs one
	/// command and prints its result, until ReadLine gives null at the end of input.
	/// </summary>
	static void Main() {
		Kitchen kitchen = Build();
		kitchen.Send("Start");
		string line;
		while((line = Console.ReadLine()) != null) {
			Console.WriteLine(kitchen.Command(line));
		}
	}

	// Builds the kitchen scene as the game's scene holds it, with the appliances in a ring around
	// the chef.
	public static Kitchen Build() {
		// Clears the engine's static object list. Without this, Find and Physics.Raycast would
		// still see the objects of an earlier Build, such as the one made for the previous test.
		GameObject.NewScene();
		Kitchen kitchen = new Kitchen();

		// Status and the tests look the chef up by this exact name. Its Renderer and
		// CharacterMotor are what Status reports as "chef shown" and "motor".
		GameObject chef = kitchen.Make("Chef!", null);
		chef.AddComponent<Renderer>();
		chef.AddComponent<CharacterMotor>();
		// The GUI object and both crosshair images sit under the chef. This lets the path
		// "/Chef!/GUI/crosshairImage_Interact" in Status resolve through their parents.
		GameObject gui = kitchen.Make("GUI", chef);
		kitchen.Make("crosshairImage_Standard", gui);
		kitchen.Make("crosshairImage_Interact", gui);
		// Transform.position does not follow the parent. The eye therefore stays at the origin,
		// and every ray starts there.
		GameObject eye = kitchen.Make("Main Camera", chef);
		Camera mainCamera = eye.AddComponent<Camera>();
		reticleRaycast reticle = eye.AddComponent<reticleRaycast>();
		eye.AddComponent<reticleOverlay>();

		reticle.crosshairStandard = new Texture2D(32, 32) { name = "crosshairStandard" };
		reticle.crosshairInteract = new Texture2D(32, 32) { name = "crosshairInteract" };
		reticle.MainCamera = mainCamera;
		reticle.SinkCamera = kitchen.CloseUp("SinkCamera");
		reticle.TrashCamera = kitchen.CloseUp("TrashCamera");
		reticle.CounterCamera = kitchen.CloseUp("CounterCamera");
		reticle.PantryCamera = kitchen.CloseUp("PantryCamera");
		reticle.StoveCamera = kitchen.CloseUp("StoveCamera");
		reticle.FridgeCamera = kitchen.CloseUp("FridgeCamera");
		reticle.FreezerCamera = kitchen.CloseUp("FreezerCamera");
		reticle.ExitCamera = kitchen.CloseUp("ExitCamera");

		// Places 0 to 8 put the nine appliances 40 degrees apart, at distance 4 from the origin.
		// Each one gets a collider of radius 0.5.
		counterInteraction counter = kitchen.Appliance<counterInteraction>("counter", 0);
		counter.mainCamera = mainCamera;
		counter.counterCamera = reticle.CounterCamera;
		sinkInteraction sink = kitchen.Appliance<sinkInteraction>("sink", 1);
		sink.mainCamera = mainCamera;
		sink.sinkCamera = reticle.SinkCamera;
		trashInteraction trash = kitchen.Appliance<trashInteraction>("trash", 2);
		trash.mainCamera = mainCamera;
		trash.TrashCamera = reticle.TrashCamera;
		pantryInteraction pantry = kitchen.Appliance<pantryInteraction>("pantry", 3);
		pantry.mainCamera = mainCamera;
		pantry.pantryCamera = reticle.PantryCamera;
		stoveInteraction stove = kitchen.Appliance<stoveInteraction>("stove", 4);
		stove.mainCamera = mainCamera;
		stove.StoveCamera = reticle.StoveCamera;
		fridge1Interaction fridge1 = kitchen.Appliance<fridge1Interaction>("fridge1", 5);
		fridge1.mainCamera = mainCamera;
		// fridge1 and fridge2 share the single FridgeCamera.
		fridge1.fridge1Camera = reticle.FridgeCamera;
		fridge2Interaction fridge2 = kitchen.Appliance<fridge2Interaction>("fridge2", 6);
		fridge2.mainCamera = mainCamera;
		fridge2.fridge2Camera = reticle.FridgeCamera;
		freezerInteraction freezer = kitchen.Appliance<freezerInteraction>("freezer", 7);
		freezer.mainCamera = mainCamera;
		freezer.freezerCamera = reticle.FreezerCamera;
		exitdoorInteraction exitdoor = kitchen.Appliance<exitdoorInteraction>("exitdoor", 8);
		exitdoor.mainCamera = mainCamera;
		exitdoor.exitdoorCamera = reticle.ExitCamera;

		// Halfway between the counter and the sink, nearer the chef.
		GameObject egg = kitchen.Make("eggPrefab", null);
		// Around(0.5, 2) gives an angle of 20 degrees, so the egg sits at about (0.684, 0, 1.879).
		egg.transform.position = Around(0.5f, 2);
		egg.AddComponent<Renderer>();
		egg.AddComponent<Collider>();
		egg.tag = "egg_Interact";
		egg.AddComponent<eggInteraction>();

		kitchen.Make("ProgressTracker", null).AddComponent<ProgressTracker>();
		return kitchen;
	}

	/// <summary>
	/// A null parent makes a root object. The GameObject constructor also adds the object to the
	/// engine's static list.
	/// </summary>
	GameObject Make(string name, GameObject parent) {
		GameObject made = new GameObject(name);
		made.transform.parent = parent == null ? null : parent.transform;
		scene.Add(made);
		return made;
	}

	/// <summary>
	/// Each close-up is a root object at the origin, with no collider. Its Camera starts enabled,
	/// because Behaviour.enabled defaults to true.
	/// </summary>
	Camera CloseUp(string name) {
		return Make(name, null).AddComponent<Camera>();
	}

	T Appliance<T>(string name, int place) where T : MonoBehaviour, new() {
		GameObject appliance = Make(name, null);
		appliance.transform.position = Around(place, 4);
		appliance.AddComponent<Collider>();
		appliance.tag = "Interactable_ON";
		return appliance.AddComponent<T>();
	}

	// A point on the floor at this distance from the chef, in one of nine directions.
	static Vector3 Around(float place, float distance) {
		// Place 0 gives (0, 0, distance), along the eye's default forward. Place 4 with distance 4
		// gives 160 degrees, so about (1.368, 0, -3.759).
		double angle = place * 2 * Math.PI / 9;
		return new Vector3((float)(distance * Math.Sin(angle)), 0, (float)(distance * Math.Cos(angle)));
	}

	/// <summary>
	/// Inside each object, SendMessage reaches every MonoBehaviour that has the method and skips
	/// those that lack it.
	/// </summary>
	public void Send(string message) {
		foreach(GameObject target in scene) {
			target.SendMessage(message);
		}
	}

	// Carries out one typed command, then runs one frame and gives the status line.
	public string Command(string line) {
		// The limit of 2 keeps everything after the first space as one word, so "look Main Camera"
		// still names a single object.
		string[] words = line.Trim().Split(' ', 2);
		GameObject target = null;
		// A name given to look or click must match an object that is active in the hierarchy. If
		// none matches, the message is returned and no frame runs.
		if(words.Length == 2 && (words[0] == "look" || words[0] == "click")) {
			target = GameObject.Find(words[1]);
			if(target == null) {
				return words[1] + " is not in the scene";
			}
		}
		Transform eye = GameObject.Find("Main Camera").transform;
		float seconds;
		// A bare "look" points straight up. Every object lies on the y = 0 plane through the eye,
		// so that ray hits nothing. For the egg, the squared miss distance is 4, which is above
		// its radius squared of 0.25.
		if(line.Trim() == "look") {
			eye.forward = new Vector3(0, 1, 0);
		} else if(words[0] == "look" && target) {
			eye.forward = (target.transform.position - eye.position).normalized;
		} else if(words[0] == "click" && target) {
			// The eye is not re-aimed here. The click goes only to the target's behaviours.
			target.SendMessage("OnMouseDown");
		} else if(words[0] == "wait" && words.Length == 2
				&& float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			// "wait 10" makes the next frame 10 seconds long. The invariant culture means "2.5"
			// parses the same everywhere.
			nextFrame = seconds;
		} else {
			// This also covers a wait whose number fails to parse. No frame runs.
			return "unknown command: " + line;
		}

		// Each frame sets deltaTime, resets the delay, and sends Update and then OnGUI to every
		// object.
		Time.deltaTime = nextFrame;
		nextFrame = 1 / 60f;
		Send("Update");
		Send("OnGUI");
		return Status();
	}

	/// <summary>
	/// A path lookup requires each step to be active itself. "interact" therefore means the chef,
	/// the GUI and the interact image are all active.
	/// </summary>
	public string Status() {
		GameObject chef = GameObject.Find("Chef!");
		GameObject interact = GameObject.Find("/Chef!/GUI/crosshairImage_Interact");
		return "cameras on: " + string.Join(", ", scene.Where(o => o.camera != null && o.camera.enabled).Select(o => o.name))
			+ " | chef shown: " + (chef.renderer.enabled ? "yes" : "no")
			+ " | motor: " + (chef.GetComponent<CharacterMotor>().enabled ? "on" : "off")
			+ " | timer: " + GameObject.Find("Main Camera").GetComponent<reticleRaycast>().timer.ToString("0.00", CultureInfo.InvariantCulture)
			+ " | crosshair: " + (interact != null ? "interact" : "standard");
	}
}

using UnityEngine;

/// <summary>
/// Draws the crosshair with OnGUI, runs the countdown and shows a prompt when looking at an egg.
/// </summary>
public class reticleRaycast : MonoBehaviour {
	
	public Texture2D crosshairStandard;
	public Texture2D crosshairInteract;

	public Camera MainCamera;
	public Camera SinkCamera;
	public Camera TrashCamera;
	public Camera CounterCamera;
	public Camera PantryCamera;
	public Camera StoveCamera;
	public Camera FridgeCamera;
	public Camera FreezerCamera;
	public Camera ExitCamera;
	
	public int storyProgress;
	
	/// <summary>
	/// Read again in each OnGUI, so the crosshair stays centred when the resolution changes.
	/// </summary>
	private float screenWidth = Screen.width;
	private float screenHeight = Screen.height;

	//====In game timer======
	public float timer = 300.0f;
	//=======================

		//egg texture
		public Texture tempEgg;

	//whether or not to display a prompt label
	public bool showPicture = false;
		

	//====Crosshair image toggle check======
	public bool toggleStandardCrosshair = true;
	//=======================================

	//====Interactive mode checker==========
	public bool inInteractMode = false;
	//=======================================

	//=====For item interaction calls========
	public GameObject interactable;
	public GameObject eggs;
	//=======================================



	// Use this for initialization
	void Start () {
	   
		//set all the cameras to false
		SinkCamera.enabled = false;
		TrashCamera.enabled = false;
		CounterCamera.enabled = false;
		PantryCamera.enabled = false;
		StoveCamera.enabled = false;
		FridgeCamera.enabled = false;
		FreezerCamera.enabled = false;
		ExitCamera.enabled = false;

		//update progress to begin the game
		storyProgress = 0;
		// Starts outside interaction mode at the beginning of the game.
		inInteractMode = false;

		interactable = GameObject.Find("eggPrefab");
		tempEgg = Resources.Load<Texture>("tempEgg");
	
	}
	
	void OnGUI() {
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		if(toggleStandardCrosshair == false) {		
			// Subtracting 16 from the centre of a 32 by 32 rect centres it; on 1920x1080 it is
			// drawn at 944, 524.
			GUI.DrawTexture(new Rect(screenWidth/2-16,screenHeight/2-16,32,32), crosshairInteract);
		}
	
		if(toggleStandardCrosshair == true) {
			GUI.DrawTexture(new Rect(screenWidth/2-16,screenHeight/2-16,32,32), crosshairStandard);
		}


		if(showPicture == true) {
			// Drawn only in frames where Update found an egg under the crosshair.
			GUI.Label(new Rect(25, 25, 200, 200), "This is a test. This is only a test.");
		}

	}
	
	// Update is called once per frame
	void Update () {

		
	
		//=====keep the mouse inside game aread=======
		Screen.lockCursor = true;

		//decrease the timer
		timer -= Time.deltaTime;

		
		// Centre-screen ray; this object must have a Camera or the call fails.
		Ray ray = camera.ViewportPointToRay(new Vector3(.5f,.5f));
		
		RaycastHit hit;

		// Cleared each frame so the prompt shows only while an egg is aimed at.
		showPicture = false;
		
		if(Physics.Raycast(ray, out hit)) {
			print ("I'm looking at ... " + hit.transform.name);

			//if it hits something that has this tag...
			if(hit.transform.CompareTag("Interactable_ON")) {
				toggleStandardCrosshair = false;
			} else {
				toggleStandardCrosshair = true;
			}

			// Checked after the Interactable_ON test so an egg always gets the interact crosshair.
			if(hit.transform.CompareTag("egg_Interact")) {
				toggleStandardCrosshair = false;
				showPicture = true;

			}

		} else {
			//set it to default mode
			toggleStandardCrosshair = true;
		}

	//====================end of mouse interaction===============
	}



	/// <summary>
	/// Empty; nothing calls it and the egg click is handled in the eggInteraction class.
	/// </summary>
	void eggInteraction() {


	}
		

	/// <summary>
	/// Empty, so clicking this object has no effect.
	/// </summary>
	void OnMouseDown() {


		
	}





}

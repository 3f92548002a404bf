using UnityEngine;

/// <summary>
/// Toggles between the main camera and the counter close-up; ActiveCam 0 means main view, 1 means
/// close-up.
/// </summary>
public class counterInteraction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera counterCamera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;



	
	// Use this for initialization
	void Start () {
	
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}



	
	/// <summary>
	/// Needs a collider on this object, and player must have been found by name in Start or this
	/// throws.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {

		case 0:
			Debug.Log("Main Camera Deactivated");
			
			// Always true inside this case, so the block runs on every click in main view.
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				counterCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Stopping the motor freezes walking while the close-up is shown.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// Any ActiveCam value other than 0 or 1 falls through the switch and clicks do nothing.
		case 1:
			Debug.Log("Counter Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				counterCamera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Restores movement; must mirror the disable above or the player stays frozen.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;

		}
	}
}

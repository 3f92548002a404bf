using UnityEngine;

/// <summary>
/// Same two-state camera swap as the other appliance scripts, using the exit door camera.
/// </summary>
public class exitdoorInteraction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera exitdoorCamera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}
	
	
	
	
	/// <summary>
	/// Requires a collider here and a scene object named "Chef!" with a renderer.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
			Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				exitdoorCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Freezes the character so it cannot walk while viewing the door.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// Values other than 0 and 1 match no case, so the click is ignored.
		case 1:
			Debug.Log("Exit Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				exitdoorCamera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Must run on return or the character stays unable to move.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

using UnityEngine;

/// <summary>
/// Two-state swap between the main view and the freezer close-up, keyed on ActiveCam.
/// </summary>
public class freezerInteraction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera freezerCamera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}
	
	
	
	
	/// <summary>
	/// Fires only on objects with a collider; player must not be null.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
			Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				freezerCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Disabling the motor keeps the character still during the close-up.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// Returning from the close-up; ActiveCam outside 0 or 1 leaves clicks dead.
		case 1:
			Debug.Log("freezer Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				freezerCamera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Re-enables walking; skipping it leaves the character frozen.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

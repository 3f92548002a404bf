using UnityEngine;

/// <summary>
/// Camera swap for the sink; also unlocks the cursor when entering the close-up.
/// </summary>
public class sinkInteraction : MonoBehaviour {

	public Camera mainCamera;
	public Camera sinkCamera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}



	
	/// <summary>
	/// Needs a collider here and a "Chef!" object found by name.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
			Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				sinkCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// The cursor unlock happens only if a CharacterMotor exists; reticleRaycast
					// locks it again every frame.
					player.GetComponent<CharacterMotor>().enabled = false;
						//reactivate the mouse
						Screen.lockCursor = false;
				}
			}
			break;		
		// Values other than 0 or 1 are ignored, so clicks do nothing.
		case 1:
			Debug.Log("Sink Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				sinkCamera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Re-enables walking; the cursor is not locked again in this handler.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

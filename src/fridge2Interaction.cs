using UnityEngine;

/// <summary>
/// Swaps between the main view and the second fridge close-up via ActiveCam.
/// </summary>
public class fridge2Interaction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera fridge2Camera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}
	
	
	
	
	/// <summary>
	/// Throws if player was not found, since player.renderer is used directly.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
			Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				fridge2Camera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Freezes character movement while the fridge view is active.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// ActiveCam values other than 0 or 1 make clicks do nothing.
		case 1:
			Debug.Log("fridge2 Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				fridge2Camera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Re-enables movement; must mirror the earlier disable.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

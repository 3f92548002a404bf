using UnityEngine;

/// <summary>
/// Swaps between the main view and the trash close-up via ActiveCam.
/// </summary>
public class trashInteraction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera TrashCamera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}
	
	
	
	
	/// <summary>
	/// Needs a collider and a "Chef!" object with a renderer.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
				Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				TrashCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Character movement stops during the trash close-up.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// ActiveCam outside 0 or 1 leaves clicks ignored.
		case 1:
			Debug.Log("Trash Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				TrashCamera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Restores movement to mirror the disable in case 0.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

using UnityEngine;

/// <summary>
/// Swaps between the main view and the pantry close-up, with ActiveCam 0 or 1.
/// </summary>
public class pantryInteraction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera pantryCamera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}
	
	
	
	
	/// <summary>
	/// Requires a collider here and a "Chef!" object with a renderer.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
			Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				pantryCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Character cannot move while the pantry view is shown.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// Unhandled ActiveCam values leave the pantry unclickable.
		case 1:
			Debug.Log("pantry Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				pantryCamera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Restores movement; without it the character stays frozen after returning.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

using UnityEngine;

/// <summary>
/// Swaps between the main view and the first fridge close-up using ActiveCam 0 and 1.
/// </summary>
public class fridge1Interaction : MonoBehaviour {
	
	public Camera mainCamera;
	public Camera fridge1Camera;
	
	public int ActiveCam;
	//grabs the reference to who the main character is
	public GameObject player;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");
	}
	
	
	
	
	/// <summary>
	/// Needs a collider on this object and "Chef!" found in Start.
	/// </summary>
	void OnMouseDown() {
		switch(ActiveCam) {
		case 0:
			Debug.Log("Main Camera Deactivated");
			
			if(ActiveCam == 0) {
				ActiveCam = 1;
				
				//turn the main camera off
				mainCamera.enabled = false;
				fridge1Camera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = false;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Stops the motor so the character cannot drift while in close-up.
					player.GetComponent<CharacterMotor>().enabled = false;
				}
			}
			break;		
		// Any other ActiveCam value is unmatched, making the object unclickable.
		case 1:
			Debug.Log("fridge1 Camera Deactivated");
			
			if(ActiveCam == 1) {
				ActiveCam = 0;
				
				//turn the close-up camera off
				fridge1Camera.enabled = false;
				mainCamera.enabled = true;
				
				//remove the model from the camera
				player.renderer.enabled = true;
				
				//remove character mechanics from the camera
				if(player.GetComponent<CharacterMotor>()) {
					// Must pair with the disable in case 0 or movement never returns.
					player.GetComponent<CharacterMotor>().enabled = true;
				}
			}
			break;
		}
	}
}

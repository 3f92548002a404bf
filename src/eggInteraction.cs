using UnityEngine;

/// <summary>
/// Hides the egg and turns its collider off, so it can no longer be clicked or hit by raycasts.
/// </summary>
public class eggInteraction : MonoBehaviour {
	public int storyProgress;

	// Use this for initialization
	void Start () {
	
	   

	}

	void OnMouseDown() {
		//remove the egg from the world
		renderer.enabled = false;
		collider.enabled = false;
	}
}

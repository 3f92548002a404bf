using UnityEngine;

/// <summary>
/// Only hides the renderer, so the egg's collider stays and it can still be clicked or hit by
/// raycasts.
/// </summary>
public class EggInteraction : MonoBehaviour {
	public int storyProgress;

	// Use this for initialization
	void Start () {
	
	   

	}

	void OnMouseDown() {
		//remove the egg from the world
		renderer.enabled = false;
	}
}

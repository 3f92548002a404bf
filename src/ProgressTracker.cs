using UnityEngine;

public class ProgressTracker : MonoBehaviour {
	public GameObject player;
	public int storyProgress;


	// Use this for initialization
	void Start () {
		//store this until the game over screen can be deployed.
		player = GameObject.Find("Chef!");

		// Overwrites any value set in the inspector every time the scene starts.
		storyProgress = 1;
	
	}

}

/*
 * Each frame casts a ray through the centre of this object's camera view, showing the interact
 * crosshair while the hit object is tagged "Interactable_ON" and the standard one otherwise, even
 * when nothing is hit. Start finds both crosshairs by path under "Chef!"; crosshairUpdate then
 * activates exactly one of them from the flag.
 */
using UnityEngine;

public class reticleOverlay : MonoBehaviour {

	public GameObject crosshairStandard;
	public GameObject crosshairInteract;

	//====Crosshair image toggle check======
	public bool toggleStandardCrosshair = true;
	//======================================

	// Use this for initialization
	void Start () {

		crosshairStandard = GameObject.Find("/Chef!/GUI/crosshairImage_Standard");
		crosshairInteract =	GameObject.Find("/Chef!/GUI/crosshairImage_Interact");

	}
	
	// Update is called once per frame
	void Update () {
	   // Viewport point (.5, .5) is the screen centre, so the ray follows the crosshair.
	   Ray ray = camera.ViewportPointToRay(new Vector3(.5f,.5f));
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit)) {
			print ("I'm looking at ..."+ hit.transform.name);

			if(hit.transform.CompareTag("Interactable_ON")) {
				toggleStandardCrosshair = false;
			} else {
				toggleStandardCrosshair = true;
			}


			crosshairUpdate();
		} else {
			print("I'm looking at nothing!");
			toggleStandardCrosshair = true;
			crosshairUpdate();
		}
	}

	public void crosshairUpdate() {

		if(toggleStandardCrosshair == false) {
			crosshairStandard.SetActive(false);
			crosshairInteract.SetActive(true);
			print("Flipped Standard False");
		} else if(toggleStandardCrosshair == true) {
			
			crosshairStandard.SetActive(true);
			crosshairInteract.SetActive(false);
			print("Flipped Standard True");
		}
	}
}

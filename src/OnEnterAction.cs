using UnityEngine;

/// <summary>
/// Both trigger handlers are empty; the engine calls them when a collider enters or leaves the
/// trigger.
/// </summary>
public class OnEnterAction : MonoBehaviour {

	void OnTriggerEnter(Collider other) {

	}

	void OnTriggerExit(Collider other) {

	}
}

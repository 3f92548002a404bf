using UnityEngine;

/// <summary>
/// Both trigger handlers are empty; Unity's exit message is OnTriggerExit, so OnTriggerLeave is
/// never called by the engine.
/// </summary>
public class OnEnterAction : MonoBehaviour {

	void OnTriggerEnter(Collider other) {

	}

	void OnTriggerLeave(Collider other) {

	}
}

using UnityEngine;

/// <summary>
/// While enabled, a shake of the device (acceleration well past 1 g) sends the target its method.
/// </summary>
public class ShakeListener : MonoBehaviour {
	public GameObject target;
	public string method;
	public float shakeAcceleration = 2f;

	void Update() {
		if (Input.acceleration.magnitude > shakeAcceleration) {
			target.SendMessage(method);
		}
	}
}

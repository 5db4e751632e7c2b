using UnityEngine;

/// <summary>
/// Moves the object with the finger while its collider is enabled, keeping the grab point and its
/// own z.
/// </summary>
public class DragObject : MonoBehaviour {
	private Vector3 touchDragStartPos;

	void OnTouchDown(Vector2 pos) {
		touchDragStartPos = transform.position - Camera.main.ScreenToWorldPoint(pos);
	}

	void OnTouchDrag(Vector2 pos) {
		if (collider2D.enabled) {
			Vector3 newPos = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
			newPos.z = transform.position.z;
			transform.position = newPos;
		}
	}
}

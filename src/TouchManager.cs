using UnityEngine;

/// <summary>
/// Sends the touched object OnTouchDown, OnTouchDrag while held and moved, OnTouchUp, and
/// OnTouchClick when released over the same object, with the screen position.
/// </summary>
public class TouchManager : MonoBehaviour {
	private GameObject touched;
	private Vector2 lastPosition;

	void Update() {
		Vector2 position = Input.mousePosition;
		if (Input.GetMouseButtonDown(0)) {
			touched = touchedObject(position);
			if (touched != null) {
				touched.SendMessage(TouchMethod.OnTouchDown.ToString(), position);
			}
		} else if (Input.GetMouseButton(0)) {
			if (touched != null && position != lastPosition) {
				touched.SendMessage(TouchMethod.OnTouchDrag.ToString(), position);
			}
		} else if (Input.GetMouseButtonUp(0) && touched != null) {
			touched.SendMessage(TouchMethod.OnTouchUp.ToString(), position);
			if (touchedObject(position) == touched) {
				touched.SendMessage(TouchMethod.OnTouchClick.ToString(), position);
			}
			touched = null;
		}
		lastPosition = position;
	}

	private GameObject touchedObject(Vector2 position) {
		Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(position));
		return hit != null ? hit.gameObject : null;
	}
}

using UnityEngine;

/// <summary>
/// Binds a touch on this object to a public method of a level script: on its touchMethod it sends
/// the target the method, with the argument when one is set, and only while the item named
/// itemName, when set, is the active inventory item.
/// </summary>
public class TouchListener : MonoBehaviour {
	public TouchMethod touchMethod;
	public GameObject target;
	public string method;
	public string argument;
	public string itemName;

	void OnTouchClick() { touch(TouchMethod.OnTouchClick); }
	void OnTouchDown() { touch(TouchMethod.OnTouchDown); }
	void OnTouchUp() { touch(TouchMethod.OnTouchUp); }
	void OnTouchDrag() { touch(TouchMethod.OnTouchDrag); }

	private void touch(TouchMethod touched) {
		if (touched != touchMethod) {
			return;
		}
		if (!string.IsNullOrEmpty(itemName)) {
			GameObject item = GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity();
			if (item == null || item.name != itemName) {
				return;
			}
		}
		if (string.IsNullOrEmpty(argument)) {
			target.SendMessage(method);
		} else {
			target.SendMessage(method, argument);
		}
	}
}

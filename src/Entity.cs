using UnityEngine;

/// <summary>
/// An item. A tap picks it up when clickToPickUp is on; a tap on it in the inventory makes it the
/// active item.
/// </summary>
public class Entity : MonoBehaviour {
	public bool clickToPickUp = true;
	public bool IsInInventory;

	void OnTouchClick(Vector2 pos) {
		Inventory inventory = GameObject.Find("Inventory").GetComponent<Inventory>();
		if (IsInInventory) {
			inventory.setActiveEntity(this);
		} else if (clickToPickUp) {
			inventory.add(this);
		}
	}

	public void clickToPickUpTurnOn() {
		clickToPickUp = true;
	}

	public void remove() {
		removeFromInventory();
	}

	/// <summary>
	/// Takes the item out of the inventory and out of sight.
	/// </summary>
	public void removeFromInventory() {
		GameObject.Find("Inventory").GetComponent<Inventory>().remove(this);
	}
}

/*
 * Keeps the picked up items as children of this object, laid out in a row, along with the one
 * chosen for use. Both add and remove re-run the layout, and removing an item hides it and clears
 * the choice if that item was chosen.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The row of picked up items, on the object named Inventory, and the one chosen to be used.
/// </summary>
public class Inventory : MonoBehaviour {
	public float step = 1f;
	private List<Entity> entities = new List<Entity>();
	private Entity activeEntity;

	public void add(Entity entity) {
		entity.IsInInventory = true;
		entity.transform.parent = transform;
		entities.Add(entity);
		layOut();
	}

	public void setActiveEntity(Entity entity) {
		activeEntity = entity;
	}

	public GameObject getActiveEntity() {
		return activeEntity != null ? activeEntity.gameObject : null;
	}

	public void removeActiveEntity() {
		if (activeEntity != null) {
			remove(activeEntity);
		}
	}

	public void remove(Entity entity) {
		entities.Remove(entity);
		entity.IsInInventory = false;
		entity.gameObject.SetActive(false);
		if (activeEntity == entity) {
			activeEntity = null;
		}
		layOut();
	}

	private void layOut() {
		for (int i = 0; i < entities.Count; i++) {
			// With step 1, three items sit at local x 0, 1 and 2, and each keeps its own z.
			entities[i].transform.localPosition = new Vector3(i * step, 0f, entities[i].transform.localPosition.z);
		}
	}
}

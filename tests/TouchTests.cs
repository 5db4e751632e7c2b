/*
 * Two tests of the shared input handling. One checks that items can be picked up, chosen and spent
 * only on the target that names them. The other checks that touches go only to the nearest object
 * under the pointer and that a shake reaches a ShakeListener only while it is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TouchTests : Play {
	/// <summary>
	/// Records each touch message it receives with the screen x, and each shake, in arrival order.
	/// </summary>
	class Recorder : MonoBehaviour {
		public readonly List<string> got = new List<string>();
		void OnTouchDown(Vector2 pos) { got.Add("down " + pos.x); }
		void OnTouchDrag(Vector2 pos) { got.Add("drag " + pos.x); }
		void OnTouchUp(Vector2 pos) { got.Add("up " + pos.x); }
		void OnTouchClick(Vector2 pos) { got.Add("click " + pos.x); }
		void Shaken() { got.Add("shaken"); }
	}

	[Fact]
	public void ItemIsPickedUpChosenAndUsedUpOnTheTargetThatNeedsIt() {
		GameObject desk = null, stone = null, fixedItem = null, desk2 = null;
		Level(1, () => {
			Level001Listener level = Add<Level001Listener>(Thing("Items"));
			level.desk1 = Hidden("desk1", 1, 0);
			level.desk2 = desk2 = Hidden("desk2", 2, 0);
			level.nose = Thing("nose", 3, 0);
			Listen(level.desk1, level.gameObject, "showDesk1");
			Listen(level.desk2, level.gameObject, "showDesk2", "desk");
			desk = Item("desk", -1, 1);
			stone = Item("stone", 0, 1);
			(fixedItem = Item("fixed", 1, 1)).GetComponent<Entity>().clickToPickUp = false;
		});
		Tap(GameObject.Find("desk1"));
		Tap(fixedItem);
		Assert.False(fixedItem.GetComponent<Entity>().IsInInventory);
		Tap(desk);
		Tap(stone);
		Assert.True(desk.GetComponent<Entity>().IsInInventory);
		Assert.NotEqual(desk.transform.position, stone.transform.position);
		// desk2's listener needs the "desk" item, so this bare tap and the stone below leave it
		// hidden.
		Tap(desk2);
		Use(stone, desk2);
		Assert.False(Shown(desk2));
		Use(desk, desk2);
		Assert.True(Shown(desk2));
		Assert.False(desk.activeSelf || desk.GetComponent<Entity>().IsInInventory);
		Assert.Null(GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity());
	}

	[Fact]
	public void TouchesReachTheNearestTouchedObjectAndShakesAnEnabledListener() {
		Recorder back = null, front = null, shaken = null;
		ShakeListener shake = null;
		Level(1, () => {
			back = Add<Recorder>(Thing("back"));
			front = Add<Recorder>(Thing("front", 0.2f));
			// z -1 puts front nearer the camera at z -10 than back at z 0, so front gets every
			// touch and back gets none.
			front.transform.position = new Vector3(0.2f, 0, -1);
			shaken = Add<Recorder>(Thing("shaken", -2, 2));
			shake = Add<ShakeListener>(shaken.gameObject);
			shake.target = shaken.gameObject;
			shake.method = "Shaken";
			shake.enabled = false;
		});
		Drag(front.gameObject, 1, 0, 2);
		// front at world x 0.2 is at screen x 420. Two moves of 1 unit add 50 pixels each, giving
		// 470 and then 520.
		Assert.Equal(new[] { "down 420", "drag 470", "drag 520", "up 520" }, front.got);
		Tap(front.gameObject);
		Assert.Equal("click 420", front.got[front.got.Count - 1]);
		Assert.Empty(back.got);

		// The disabled listener must ignore this acceleration. Once enabled, the next frame must
		// call Shaken exactly once.
		Input.acceleration = new Vector3(0, 0, -3);
		Steps(1);
		Assert.Empty(shaken.got);
		shake.enabled = true;
		Steps(1);
		Assert.Equal(new[] { "shaken" }, shaken.got);
	}
}

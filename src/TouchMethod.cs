/*
 * Lists the touch events a handler can respond to: click, down, up and drag.
 */
using UnityEngine;

public enum TouchMethod {
	OnTouchClick = 0,
	OnTouchDown = 1,
	OnTouchUp = 2,
	OnTouchDrag = 3
}

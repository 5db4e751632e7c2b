/*
 * Ten xUnit tests, one for each of levels 21 to 30. Each test builds its level's objects inside
 * the builder passed to Level. It then plays the level with taps, drags, item uses and counted
 * frames, and asserts on the scene's state and animator triggers. Most tests end when the exit
 * opens, either at once or at an exact delay checked by OpensAfter.
 */
using UnityEngine;
using Xunit;

public class Levels21To30Tests : Play {
	/// <summary>
	/// Drags the round by the world offset from the round to the box, so the release lands on the
	/// box's position. For example, a round at (-2, 0) and a box at (2, 0) give a drag of 4 units
	/// to the right.
	/// </summary>
	static void DropOn(GameObject round, GameObject box) {
		Vector3 by = box.transform.position - round.transform.position;
		Drag(round, by.x, by.y);
	}

	[Fact]
	public void Level021RoundsDroppedOnTheBoxFillItsPoints() {
		GameObject box = null;
		BoxLevel021 level = null;
		Level(21, () => {
			level = Add<BoxLevel021>(box = Thing("box", 2, 0));
			level.arrPoint = new[] { Off("point1", false), Off("point2", false) };
			level.arrRound = new[] { Add<RoundLevel021>(Thing("round1", -2, 0)), Add<RoundLevel021>(Thing("round2", -2, 1.5f)) };
			foreach (RoundLevel021 round in level.arrRound) {
				round.box = box;
				Add<DragObject>(round.gameObject);
				round.GetComponent<BoxCollider2D>().isTrigger = true;
			}
		});
		GameObject round1 = level.arrRound[0].gameObject, round2 = level.arrRound[1].gameObject;
		// This drag moves the round only from x -2 to -1, short of the box at x 2, so it must stay
		// active.
		Drag(round1, 1, 0);
		Assert.True(round1.activeSelf);
		DropOn(round1, box);
		Assert.True(!round1.activeSelf && level.arrPoint[0].activeSelf);
		// The test expects one frame with the box shrunk to 0.05 to fire "reset". That should show
		// round1 again at its start, (-2, 0), and hide the first point. The scale is restored
		// before the asserts.
		box.transform.localScale = new Vector3(0.05f, 0.05f, 1);
		Steps(1);
		box.transform.localScale = new Vector3(1, 1, 1);
		Assert.True(round1.activeSelf && !level.arrPoint[0].activeSelf && Fired(box, "reset"));
		Assert.Equal(new Vector3(-2, 0, 0), round1.transform.position);
		DropOn(round1, box);
		DropOn(round2, box);
		Assert.True(Open() && level.arrPoint[1].activeSelf);
		// Wait(0.2f) is 10 frames of 0.02 s, after which the box is expected to have shrunk to
		// nothing.
		Wait(0.2f);
		Assert.Equal(Vector3.zero, box.transform.localScale);
	}

	/// <summary>
	/// Presses the area and slides the touch horizontally by dx world units over 2 frames, so a
	/// negative dx swipes left.
	/// </summary>
	static void Swipe(GameObject area, float dx) {
		Press(area);
		Move(dx, 0, 2);
		Release();
	}

	[Fact]
	public void Level022TenLandedHitsKillTheOpponent() {
		GameObject arena = null;
		ManLevel022 man1 = null, man2 = null;
		Level(22, () => {
			Level022Controller level = Add<Level022Controller>(arena = Thing("arena", 0, -1.5f));
			man1 = Add<ManLevel022>(level.man1 = Thing("man1", -1, 0));
			man2 = Add<ManLevel022>(level.man2 = Thing("man2", 1, 0));
			man1.helth = Off("helth1");
			man2.helth = Off("helth2");
			Off("blood");
			Off("swordAudio");
			Off("swordAudio2");
		});
		// Each round swipes left, then steps until man2 plays "atack" or dies. If man2 is still
		// alive, it swipes right after 0.2 s and waits 1.5 s. The loop ends only when man2's
		// "kill" trigger fires.
		while (!Fired(man2.gameObject, "kill")) {
			Swipe(arena, -0.5f);
			while (man2.currentAnim != "atack" && !Fired(man2.gameObject, "kill")) {
				Steps(1);
			}
			if (!Fired(man2.gameObject, "kill")) {
				Wait(0.2f);
				Swipe(arena, 0.5f);
				Wait(1.5f);
			}
		}
		Assert.True(GameObject.Find("swordAudio2").audio.playCount > 0);
		// man1 must end with full health, meaning no counter-attack landed, while man2 falls below
		// 0.05.
		Assert.Equal(1f, man1.helthCount);
		Assert.True(man2.helthCount < 0.05f && !arena.GetComponent<BoxCollider2D>().enabled);
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level023MagnetPailKeyAndItemOpenTheExit() {
		PailLevel023 pail = null;
		GameObject magnet = null, shelf = null;
		Level(23, () => {
			// Exit() builds the door with its collider off, so it is switched on here so that the
			// key can be used on it.
			GameObject.Find("Exit").GetComponent<BoxCollider2D>().enabled = true;
			Off("Items");
			pail = Add<PailLevel023>(Hidden("pail", 0, 1));
			pail.lockX = true;
			pail.dragAreaFrom = new Vector2(0, -1);
			pail.magnet = Hidden("magnetPlace", 9, 9);
			pail.audioWoter = pail.audio;
			pail.desk = Off("desk");
			Add<Key_level023>(pail.key = Item("key", 2, -1)).pailObj = new[] { pail.gameObject, pail.desk };
			pail.key.SetActive(false);
			Listen(shelf = Thing("shelf", -2, 1), pail.gameObject, "showPail");
			Listen(pail.gameObject, pail.gameObject, "showMagnet", "magnet");
			magnet = Item("magnet", -2, 0);
			Listen(GameObject.Find("Exit"), GameObject.Find("Exit"), "open", "key");
		});
		// The pail is still hidden before the shelf is tapped, so this use must leave the magnet
		// unspent.
		Use(magnet, pail.gameObject);
		Assert.True(magnet.activeSelf);
		Tap(shelf);
		Use(magnet, pail.gameObject);
		Assert.True(Shown(pail.magnet) && !magnet.activeSelf);
		// The pail is locked on x, so this drags it down 2 units. The test expects the water sound
		// once, the key revealed, and the pail back at y 1 after 0.2 s.
		Drag(pail.gameObject, 0, -2);
		Assert.True(pail.audio.playCount == 1 && pail.key.activeSelf);
		Wait(0.2f);
		Assert.Equal(1f, pail.transform.position.y);
		Tap(pail.key);
		Wait(1);
		Assert.False(pail.gameObject.activeSelf || pail.desk.activeSelf);
		Use(pail.key, GameObject.Find("Exit"));
		Assert.True(Open());
	}

	[Fact]
	public void Level024KeysInThePasswordOrderOpenTheExit() {
		Level024Controller level = null;
		GameObject[] keys = new GameObject[4];
		Level(24, () => {
			level = Add<Level024Controller>(Off("Items"));
			level.password = "312";
			level.errorAudio = level.audio;
			for (int i = 1; i <= 3; i++) {
				// keys[0] stays null so that each key's index equals its digit. Keys 1 to 3 sit at
				// x -1, 0 and 1 under the level object.
				Add<PointLevel024>(keys[i] = Thing("key" + i, i - 2, 0, level.gameObject)).value = i.ToString();
			}
		});
		// Entering 3 then 2 departs from "312" at the second digit. While key 2 is held it scales
		// to 0.9, and the error sound (the level's own AudioSource) is expected to play once.
		Tap(keys[3]);
		Press(keys[2]);
		Assert.Equal(0.9f, keys[2].transform.localScale.x);
		Release();
		Assert.Equal(1f, keys[2].transform.localScale.x);
		Assert.Equal(1, level.audio.playCount);
		// A full 3, 1, 2 afterwards must still open the exit, so the wrong entry must not block
		// later input.
		foreach (int i in new[] { 3, 1, 2 }) {
			Tap(keys[i]);
		}
		Assert.True(Open());
	}

	[Fact]
	public void Level025DousedAndBurnedBushesOpenTheExit() {
		Level025Controller level = null;
		GameObject[] bushes = null;
		GameObject stick = null, match = null;
		Level(25, () => {
			level = Add<Level025Controller>(Off("Items"));
			bushes = new[] { Thing("b1", -2, 1), Thing("b2", -1, 1), Thing("b3", 0, 1), Thing("b4", 1, 1), Thing("b5", 2, 0) };
			level.b1 = bushes[0];
			level.b2 = bushes[1];
			level.b3 = bushes[2];
			level.b4 = bushes[3];
			level.b5 = bushes[4];
			level.barel = Item("barel", 2, -1);
			// The barrel cannot be picked up by a click, so the Tap below leaves it out of the
			// inventory.
			level.barel.GetComponent<Entity>().clickToPickUp = false;
			level.fire = Off("fire");
			for (int i = 1; i <= 4; i++) {
				Listen(bushes[i - 1], level.gameObject, "Benz" + i, "barel");
				Listen(bushes[i - 1], level.gameObject, "b" + i + "Fire", "match");
			}
			Listen(bushes[4], level.gameObject, "hideB5", "stick");
			stick = Item("stick", 0, -1);
			match = Item("match", 1, -1);
		});
		Tap(level.barel);
		Assert.False(level.barel.GetComponent<Entity>().IsInInventory);
		// A match on an undoused bush must do nothing, leaving its collider enabled.
		Use(match, bushes[0]);
		Assert.True(bushes[0].GetComponent<BoxCollider2D>().enabled);
		Use(stick, bushes[4]);
		Wait(0.5f);
		// After 0.5 s the stick is expected to be used up and bush 5 pushed to x 5.
		Assert.True(bushes[4].transform.position.x == 5 && !stick.activeSelf);
		for (int i = 0; i < 4; i++) {
			Use(level.barel, bushes[i]);
		}
		for (int i = 0; i < 3; i++) {
			Use(match, bushes[i]);
		}
		// Three burned bushes are not enough. Burning the fourth disables its collider and opens
		// the exit exactly 1 s later.
		Assert.False(Open());
		Use(match, bushes[3]);
		Assert.False(bushes[3].GetComponent<BoxCollider2D>().enabled);
		OpensAfter(1);
	}

	[Fact]
	public void Level026BottleBreaksAndThePieceInTheSunBurnsTheGrass() {
		GameObject bottle = null, piece = null, sun = null;
		BotlParthLevel026 burner = null;
		Level(26, () => {
			Off("glass_break_audio");
			Add<BottleLevel026>(bottle = Thing("bottle", -1, 1)).part = piece = Thing("part", -2, 0);
			Add<DragObject>(bottle);
			bottle.GetComponent<BoxCollider2D>().isTrigger = true;
			Thing("stone", 0, -1.5f);
			sun = Thing("sun", 2, 1);
			sun.GetComponent<BoxCollider2D>().isTrigger = true;
			burner = Add<BotlParthLevel026>(piece);
			Add<DragObject>(piece);
			burner.maxTime = 10;
			burner.sun2 = Off("sun2", false);
			Add<ParLevel026>(burner.par = Off("par"));
			burner.flame = Off("flame", false);
			burner.ash = Off("ash", false);
			burner.grass = Off("grass");
			piece.SetActive(false);
		});
		// The sun glow starts fully transparent.
		Assert.Equal(0f, burner.par.GetComponent<SpriteRenderer>().color.a);
		Drag(bottle, 1, 0);
		Wait(0.2f);
		Assert.True(piece.activeSelf && !bottle.activeSelf && GameObject.Find("glass_break_audio").audio.isPlaying);
		Press(piece);
		// Moves the piece from (-2, 0) by (4, 1), onto the sun at (2, 1), in 10 frames. This is
		// expected to show the second sun.
		Move(4, 1);
		Assert.True(burner.sun2.activeSelf);
		// One frame off the sun and one frame back, then the flame must stay off for 9 frames and
		// appear, with the ash and without the glow, on the next.
		Move(-4, -1, 1);
		Move(4, 1, 1);
		Steps(9);
		Assert.False(burner.flame.activeSelf);
		Steps(1);
		Assert.True(burner.flame.activeSelf && burner.ash.activeSelf && !burner.par.activeSelf);
	}

	[Fact]
	public void Level027SnowmanBuiltAndDressedFreesTheDoor() {
		Level027Controller level = null;
		GameObject snow = null, key = null;
		GameObject[] spots = new GameObject[4], decorations = null;
		Level(27, () => {
			level = Add<Level027Controller>(Thing("Items", 2, 1));
			level.GetComponent<BoxCollider2D>().enabled = false;
			Listen(level.gameObject, level.gameObject, "openDoor");
			SnowLevel027 rolling = level.snow = Add<SnowLevel027>(snow = Thing("snow", 0, -1.5f));
			rolling.speed = 0.1f;
			// Index 0 is null so that rounds[i] lines up with spots[i] and the "showRound" + i
			// methods for i from 1 to 3.
			GameObject[] rounds = { null, rolling.round1 = level.round1 = Hidden("round1", 9, 9), rolling.round2 = level.round2 = Hidden("round2", 9, 9), rolling.round3 = level.round3 = Hidden("round3", 9, 9) };
			for (int i = 1; i <= 3; i++) {
				rounds[i].transform.localScale = Vector3.zero;
				rounds[i].SetActive(false);
				Listen(spots[i] = Thing("r" + i, i - 3, 1), level.gameObject, "showRound" + i);
				spots[i].GetComponent<BoxCollider2D>().enabled = false;
			}
			rolling.r1 = spots[1];
			rolling.r2 = spots[2];
			rolling.r3 = spots[3];
			decorations = new[] { level.stounEnt = Thing("stounEnt", -2, 0), level.hatEnt = Thing("hatEnt", -1, 0), level.carrotEnt = Thing("carrotEnt", 0, 0),
				level.hand1Ent = Thing("hand1Ent", 1, 0), level.hand2Ent = Thing("hand2Ent", 2, 0), level.scarfEnt = Thing("scarfEnt", 3, 0) };
			// The names follow the order of the decorations array, so each decoration calls "show"
			// plus its own part.
			string[] names = { "Stoun", "Hat", "Carrot", "Hand1", "Hand2", "Scarf" };
			for (int i = 0; i < 6; i++) {
				decorations[i].GetComponent<BoxCollider2D>().enabled = false;
				Listen(decorations[i], level.gameObject, "show" + names[i]);
			}
			level.stounEnt.SetActive(false);
			level.stoun = Off("stoun", false);
			level.hat = Off("hat", false);
			level.carrot = Off("carrot", false);
			level.hand1 = Off("hand1", false);
			level.hand2 = Off("hand2", false);
			level.scarf = Off("scarf", false);
			Add<KeyLevel027>(level.key = key = Thing("key", 3, -1)).snowMan = Off("snowman");
			key.SetActive(false);
		});
		// Each pass rolls the snow 1 unit right over 15 frames. The test expects the roll to end
		// in state -1 and to enable the next spot, which is then tapped to place a round.
		for (int i = 1; i <= 3; i++) {
			Drag(snow, 1, 0, 15);
			Assert.True(level.snow.currentState == -1 && spots[i].GetComponent<BoxCollider2D>().enabled);
			Tap(spots[i]);
		}
		Assert.True(Shown(level.round3) && !snow.activeSelf);
		// Indices 5 down to 1 tap scarf, hand2, hand1, carrot and hat. The key must stay hidden
		// until the stone, index 0, is tapped last.
		for (int i = 5; i >= 1; i--) {
			Tap(decorations[i]);
		}
		Assert.False(key.activeSelf);
		Tap(decorations[0]);
		Assert.True(key.activeSelf);
		Tap(key);
		Wait(2);
		// Two seconds after the key is tapped, the snowman is expected at x -4.5.
		Assert.Equal(-4.5f, GameObject.Find("snowman").transform.position.x);
		Tap(level.gameObject);
		Assert.True(Open() && !level.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void Level028SumShownHidesAndOpensTheExit() {
		GameObject items = null, math = null;
		Level(28, () => {
			Level028Controller level = Add<Level028Controller>(items = Off("Items"));
			level.math = math = Hidden("math", 0, 0);
			Listen(math, items, "showMath");
		});
		// "show" must have fired during the load frame itself, before any input.
		Assert.True(Fired(items, "show"));
		Tap(math);
		Assert.True(Shown(math));
		Wait(1);
		Assert.True(Fired(items, "hide"));
		OpensAfter(1);
	}

	[Fact]
	public void Level029ThreeTiltsDrainTheEarthAndLightTheLamps() {
		Level029Controller level = null;
		GameObject spade = null, kirc = null;
		Level(29, () => {
			level = Add<Level029Controller>(Off("Items"));
			level.eath = Thing("eath", 0, 0);
			level.woter = Off("woter");
			level.woter2 = Off("woter2");
			level.round = Off("round");
			level.round.GetComponent<Animator>().enabled = false;
			level.lamp1 = Off("lamp1", false);
			level.lamp2 = Off("lamp2", false);
			Listen(level.eath, level.gameObject, "tiltEath", "spade");
			spade = Item("spade", 2, 0);
			Listen(kirc = Thing("kirc", 2, 1), kirc, "GoTooPosition");
			Add<KircLevel029>(kirc);
		});
		Assert.Equal(0f, level.woter2.GetComponent<SpriteRenderer>().color.a);
		for (int i = 1; i <= 2; i++) {
			Use(spade, level.eath);
			Wait(0.5f);
			// Each spade use shrinks the earth by 0.2 and raises the water's alpha by 0.2,
			// compared to 4 decimals. The second pass expects a scale of 0.6 and an alpha of 0.4.
			Assert.Equal(1 - 0.2f * i, level.eath.transform.localScale.x, 4);
			Assert.Equal(0.2f * i, level.woter2.GetComponent<SpriteRenderer>().color.a, 4);
		}
		// The third use spends the spade, lights both lamps and starts the round's animator.
		Use(spade, level.eath);
		Assert.True(!spade.activeSelf && level.lamp1.activeSelf && level.lamp2.activeSelf && level.round.GetComponent<Animator>().enabled);
		OpensAfter(1);
		Assert.True(level.eath.transform.localScale == Vector3.zero && level.woter2.audio.isPlaying);
		Tap(kirc);
		Wait(1);
		Assert.Equal(new Vector3(-1.6f, -0.6f, 0), kirc.transform.position);
	}

	[Fact]
	public void Level030PasswordKeysOpenTheExit() {
		Level030Controller level = null;
		GameObject[] keys = null;
		Level(30, () => {
			level = Add<Level030Controller>(Off("Items"));
			level.password = "7*1";
			level.errorAudio = level.audio;
			level.points = new[] { Off("point1"), Off("point2") };
			string[] symbols = { "7", "*", "1" };
			keys = new GameObject[3];
			for (int i = 0; i < 3; i++) {
				// Each key passes its own symbol as the argument of "addText". The keys are 7, *
				// and 1 at x -1, 0 and 1.
				Listen(keys[i] = Thing("key" + symbols[i], i - 1, 0), level.gameObject, "addText", null, symbols[i]);
			}
		});
		// Tapping 7 then 1, skipping the "*", is expected to play the error sound once and leave
		// both points hidden.
		Tap(keys[0]);
		Tap(keys[2]);
		Assert.True(level.audio.playCount == 1 && !Shown(level.points[0]) && !Shown(level.points[1]));
		foreach (GameObject key in keys) {
			Tap(key);
		}
		Assert.True(Fired(level.gameObject, "hide"));
		OpensAfter(1);
	}
}

/*
 * Scenario tests for puzzle levels 1 to 10. Each builds only the objects its level script needs,
 * wires their fields and listeners through the Play helpers, then plays taps, drags, item uses,
 * tilts and waits in the order the puzzle demands. Most tests check that a wrong or early action
 * changes nothing, then that the right sequence shows the expected objects, fires the expected
 * animator messages or plays sounds. Most end with OpensAfter, given the delay the level needs
 * once it is solved.
 */
using UnityEngine;
using Xunit;

public class Levels01To10Tests : Play {
	[Fact]
	public void Level001DesksInOrderAndTheNoseOpenTheExit() {
		Level001Listener level = null;
		GameObject desk = null;
		Level(1, () => {
			level = Add<Level001Listener>(Off("Items"));
			level.desk1 = Hidden("desk1", -1, 0);
			level.desk2 = Hidden("desk2", 1, 0);
			level.nose = Hidden("nose", 0, 1.5f);
			Add<DeskLevel001>(level.desk1);
			Listen(level.desk1, level.gameObject, "showDesk1");
			Listen(level.desk2, level.gameObject, "showDesk2", "desk");
			Listen(level.nose, level.gameObject, "showNose");
			desk = Item("desk", 2, -1);
		});
		// Using the desk item on desk2 does nothing until desk1 has been tapped twice; only the
		// second tap fires deskTouchDown and deskTouchUp. After that the item shows desk2 and is
		// used up.
		Use(desk, level.desk2);
		Assert.False(Shown(level.desk2));
		Tap(level.desk1);
		Assert.False(Fired(level.gameObject, "deskTouchDown"));
		Tap(level.desk1);
		Assert.True(Fired(level.gameObject, "deskTouchDown") && Fired(level.gameObject, "deskTouchUp"));
		Use(desk, level.desk2);
		Assert.True(Shown(level.desk2) && !desk.activeSelf);
		Tap(level.nose);
		Assert.True(Fired(level.gameObject, "hideSfincs"));
		OpensAfter(1);
	}

	[Fact]
	public void Level002ColouredKeyOpensTheExitAndDragsPlayTheirSound() {
		GameObject key = null, stone = null;
		Level(2, () => {
			Level002 level = Add<Level002>(Off("Items"));
			// The key starts grey at 0.5 in every channel, and a tap raises its green channel to
			// 1.
			level.keyListener = key = Thing("key", -1, 0);
			key.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
			Listen(key, level.gameObject, "setColorKey");
			MovingSound002 sound = Add<MovingSound002>(stone = Thing("stone", 1, 0));
			sound.audioSource = stone.audio;
		});
		// Pressing the stone, moving it for 60 steps and releasing gives the stone's AudioSource a
		// playCount of 2.
		Press(stone);
		Move(1, 0, 60);
		Release();
		Assert.Equal(2, stone.audio.playCount);
		Tap(key);
		Assert.Equal(1f, key.GetComponent<SpriteRenderer>().color.g);
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level003LitTorchBurnsTheMummy() {
		Level003Listener mummy = null;
		GameObject torch = null;
		Level(3, () => {
			mummy = Add<Level003Listener>(Thing("mummy", 1, 0));
			mummy.fire = new[] { Off("fire1"), Off("fire2") };
			mummy.hand1 = Off("hand1");
			mummy.hand2 = Off("hand2");
			mummy.particle1 = Off("particle1");
			mummy.particle2 = Off("particle2");
			mummy.particle3 = Off("particle3");
			Off("sound_mummy");
			Torch lamp = Add<Torch>(torch = Thing("torch", -1, 0));
			mummy.torchFire = lamp.fire = Off("torchFire");
			Listen(torch, torch, "Fire");
			Listen(mummy.gameObject, mummy.gameObject, "fireMummy");
		});
		// The mummy ignores taps until the torch has been tapped; after that a tap lights its
		// first fire and starts the mummy sound.
		Tap(mummy.gameObject);
		Assert.False(mummy.fire[0].activeSelf);
		Tap(torch);
		Tap(mummy.gameObject);
		Assert.True(mummy.fire[0].activeSelf && GameObject.Find("sound_mummy").audio.isPlaying);
		// The mummy is fully transparent by the time the exit opens, and a tenth of a second later
		// it is deactivated.
		OpensAfter(2.5f);
		Assert.Equal(0f, mummy.GetComponent<SpriteRenderer>().color.a);
		Wait(0.1f);
		Assert.False(mummy.gameObject.activeSelf);
	}

	[Fact]
	public void Level004RopeThenCamelShowsTheDoorThatOpensTheExit() {
		LevelListener004 level = null;
		GameObject camel = null, statue = null;
		Level(4, () => {
			level = Add<LevelListener004>(Off("Items"));
			level.ropeCamel = Off("ropeCamel");
			level.ropeStatue = Off("ropeStatue");
			level.rope = Off("rope");
			level.movingSound = level.fillSound = level.soundWhip = level.audio;
			Add<OpenDoor004>(level.door = Thing("door", 0, 1));
			Listen(camel = Thing("camel", -2, 0), level.gameObject, "goCamel");
			Listen(statue = Thing("statue", 2, 0), level.gameObject, "showRope");
		});
		// Tapping the camel before the statue does nothing. Once the statue has shown the rope,
		// the camel fires goCamel and the door appears; tapping the door hides it and opens the
		// exit.
		Tap(camel);
		Assert.False(Fired(level.gameObject, "goCamel") || level.door.activeSelf);
		Tap(statue);
		Tap(camel);
		Assert.True(Fired(level.gameObject, "goCamel") && level.door.activeSelf);
		Tap(level.door);
		Assert.True(Open() && !level.door.activeSelf);
	}

	[Fact]
	public void Level005DoorOpensTheExitOnce() {
		GameObject door = null;
		Level(5, () => Add<OpenDoor005>(door = Hidden("door", 0, 0)));
		// Pressing the door shows it and turns off its collider, so the door cannot be pressed a
		// second time.
		Press(door);
		Assert.True(Shown(door) && !door.GetComponent<BoxCollider2D>().enabled);
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level006RopesGrowAndTheLeverLiftsTheDoor() {
		Lever006 lever = null;
		GameObject rope1 = null, rope4 = null, door2 = null;
		Level(6, () => {
			rope01 first = Add<rope01>(rope1 = Thing("rope1", -2, 0));
			rope01 fourth = Add<rope01>(rope4 = Thing("rope4", 0, -1));
			rope4.SetActive(false);
			first.nextRope = rope4;
			fourth.nextRope = Off("rope5", false);
			first.directionRight = fourth.directionTop = true;
			first.maxScale = fourth.maxScale = 0.8f;
			rope1.transform.localScale = rope4.transform.localScale = new Vector3(0.5f, 1, 1);
			first.audioSource = fourth.audioSource = rope1.audio;
			lever = Add<Lever006>(Hidden("lever", 2, 0));
			lever.star1 = Off("star1");
			lever.star2 = Off("star2");
			lever.star3 = Off("star3");
			lever.star4 = Off("star4");
			lever.ropeSource = lever.audio;
			lever.rope4 = rope4;
			lever.door = Off("door");
			lever.door.transform.localPosition = new Vector3(0, 3, 0);
			lever.door2 = door2 = Off("door2", false);
			Listen(Thing("wall", 2, -1.5f), lever.gameObject, "showLever");
		});
		// A leftward drag leaves rope1 at x scale 0.5; a rightward drag grows it to at least
		// maxScale 0.8, which activates rope4. Dragging rope4 up likewise brings in rope5.
		Drag(rope1, -1, 0, 40);
		Assert.Equal(0.5f, rope1.transform.localScale.x);
		Drag(rope1, 1, 0, 40);
		Assert.True(rope1.transform.localScale.x >= 0.8f && rope4.activeSelf);
		Drag(rope4, 0, 1, 40);
		Assert.True(rope4.transform.localScale.x >= 0.8f && GameObject.Find("rope5") != null);
		// The lever ignores taps until the wall has been tapped. The first pull raises the door
		// from y 3 to 3.5; the third shows door2 and turns off the lever's collider.
		Tap(lever.gameObject);
		Assert.False(Fired(lever.gameObject, "touchDown"));
		Tap(GameObject.Find("wall"));
		Tap(lever.gameObject);
		Wait(1);
		Assert.Equal(3.5f, lever.door.transform.localPosition.y);
		Tap(lever.gameObject);
		Wait(1);
		Tap(lever.gameObject);
		Assert.True(door2.activeSelf && !lever.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void Level007BoxShovelHoleBarrelAndPiecesOpenTheExit() {
		GameObject box = null, shovel = null, hole = null, barrel = null, hammer = null;
		GameObject[] pieces = null, slots = null;
		Level(7, () => {
			boxListener007 chest = Add<boxListener007>(box = Thing("box", -2, 1));
			chest.cap1 = Off("cap1");
			chest.cap2 = Off("cap2", false);
			pieces = new[] { Item("eye", -1, 1), Item("scorobey", 0, 1), Item("man", 1, 1) };
			chest.eye = pieces[0];
			pieces[0].SetActive(false);
			pieces[2].SetActive(false);
			Listen(box, box, "openCap");
			shovel007 spade = Add<shovel007>(chest.shovel = shovel = Thing("shovel", -2, -1));
			ShakeListener shake = Add<ShakeListener>(shovel);
			shake.target = shovel;
			shake.method = "showLever";
			shake.enabled = false;
			Add<hole007>(spade.hole = hole = Hidden("hole", 0, -1)).scorobey = pieces[1];
			hole.SetActive(false);
			pieces[1].SetActive(false);
			Listen(hole, hole, "showHole");
			BarrelListener007 cask = Add<BarrelListener007>(barrel = Thing("barrel", 2, 0));
			cask.barrel2 = Off("barrel2", false);
			cask.inventory1 = pieces[2];
			cask.inventory2 = Off("other", false);
			cask.audioSource = barrel.audio;
			Listen(barrel, barrel, "showBarrel2", "hammer");
			hammer = Item("hammer", 2, -1.5f);
			slots = new[] { Hidden("slot1", 1, 2), Hidden("slot2", 0, 2), Hidden("slot3", -1, 2) };
			for (int i = 0; i < 3; i++) {
				checkFinish007 check = Add<checkFinish007>(slots[i]);
				check.eye = slots[0];
				check.scorobey = slots[1];
				check.man = slots[2];
				Listen(slots[i], slots[i], "checkFinish", pieces[i].name);
			}
		});
		// A tilt with z of -3 shows nothing while the box is shut. The tilt is kept through the
		// tap and one more step, which shows the hole; afterwards the shake listener is off and
		// the shovel rests at y 0.3.
		Input.acceleration = new Vector3(0, 0, -3);
		Steps(1);
		Assert.False(hole.activeSelf);
		Tap(box);
		Steps(1);
		Input.acceleration = Vector3.zero;
		Wait(0.4f);
		Assert.True(pieces[0].activeSelf && hole.activeSelf && !shovel.GetComponent<ShakeListener>().enabled);
		Assert.Equal(0.3f, shovel.transform.localPosition.y);
		// Three taps on the hole uncover the scorobey piece and disable the hole's collider. Three
		// hammer uses on the barrel free the man piece and use up both the barrel and the hammer.
		for (int i = 0; i < 3; i++) {
			Tap(hole);
		}
		Assert.True(pieces[1].activeSelf && !hole.GetComponent<BoxCollider2D>().enabled);
		for (int i = 0; i < 3; i++) {
			Use(hammer, barrel);
		}
		Assert.True(pieces[2].activeSelf && !barrel.activeSelf && !hammer.activeSelf);
		// With two of the three pieces in their slots, the exit stays shut even a second later;
		// the third piece completes the set.
		Use(pieces[0], slots[0]);
		Use(pieces[1], slots[1]);
		Assert.True(Shown(slots[0]) && Shown(slots[1]));
		Wait(1);
		Assert.False(Open());
		Use(pieces[2], slots[2]);
		OpensAfter(0.5f);
	}

	/// <summary>
	/// Builds a chip with a type and four face objects. In the test, tipe 1 shows its eye face and
	/// tipe 2 its sfinks face, and two chips of the same tipe form a pair.
	/// </summary>
	static GameObject Chip(string name, int tipe, float x) {
		Chip008 chip = Add<Chip008>(Thing(name, x, 0));
		chip.tipe = tipe;
		chip.empty = Off(name + "empty");
		chip.eye = Off(name + "eye", false);
		chip.sfinks = Off(name + "sfinks", false);
		chip.scorobey = Off(name + "scorobey", false);
		return chip.gameObject;
	}

	[Fact]
	public void Level008MatchingPairsGoAndTheLastOpensTheExit() {
		GameObject a = null, b = null, c = null, d = null;
		Level(8, () => {
			Madjong008 madjong = Add<Madjong008>(Off("Madjong"));
			madjong.chipCoupleCount = 2;
			madjong.audioSucces = madjong.audio;
			a = Chip("a", 1, -2);
			b = Chip("b", 1, -1);
			c = Chip("c", 2, 0);
			d = Chip("d", 2, 1);
		});
		// a (tipe 1) and c (tipe 2) do not match, so after 1.2 s neither face can be found. The
		// matching pair a and b then leaves the board.
		Tap(a);
		Wait(0.6f);
		Assert.True(GameObject.Find("aeye").activeSelf);
		Tap(c);
		Wait(1.2f);
		Assert.False(GameObject.Find("aeye") != null || GameObject.Find("csfinks") != null);
		Tap(a);
		Wait(0.6f);
		Tap(b);
		Wait(1.2f);
		Assert.False(a.activeSelf || b.activeSelf);
		// Since chipCoupleCount is 2, the second pair, c and d, is the last and opens the exit.
		Tap(c);
		Wait(0.6f);
		Tap(d);
		OpensAfter(1.6f);
	}

	[Fact]
	public void Level009ScoopedSandUncoversDynamiteThatBlowsTheStone() {
		GameObject mound = null, dynamite = null, stone = null, match = null;
		Level(9, () => {
			Sand009 sand = Add<Sand009>(mound = Thing("mound", 0, -1.5f));
			sand.sand = Off("sand", false);
			sand.sandAudio = mound.audio;
			sand.dinamit1 = dynamite = Thing("dinamit1", -2, 0);
			sand.dinamit2 = Off("dinamit2");
			ShowDinamit009 fuse = Add<ShowDinamit009>(dynamite);
			fuse.dinamit1 = dynamite;
			fuse.dinamit2 = sand.dinamit2;
			fuse.fire1 = Off("fuse1", false);
			fuse.fire2 = Off("fuse2", false);
			Bomb009 bomb = Add<Bomb009>(Off("Bomb"));
			bomb.scene = Off("scene");
			bomb.stoun = stone = Off("stone");
			bomb.dinamit1 = dynamite;
			bomb.dinamit2 = sand.dinamit2;
			bomb.fire_1 = fuse.fire1;
			bomb.fire_2 = fuse.fire2;
			dynamite.SetActive(false);
			sand.dinamit2.SetActive(false);
			Listen(dynamite, dynamite, "fireDinamit", "match");
			match = Item("match", 2, 1);
		});
		// Each of the three short drags, followed by 0.3 s, scoops once, so the mound's sound
		// plays three times and the mound gives way to the dynamite.
		for (int i = 0; i < 3; i++) {
			Drag(mound, 0.5f, 0, 2);
			Wait(0.3f);
		}
		Assert.False(mound.activeSelf);
		Assert.True(dynamite.activeSelf && mound.audio.playCount == 3);
		// The match is used up on the dynamite, and 0.4 s later both the stone and the dynamite
		// are gone.
		Use(match, dynamite);
		Assert.False(match.activeSelf);
		Wait(0.4f);
		Assert.False(stone.activeSelf || dynamite.activeSelf);
		OpensAfter(1);
	}

	[Fact]
	public void Level010CaughtMouseBellAndMilkBringTheCat() {
		Level010Listener level = null;
		GameObject bell = null;
		Level(10, () => {
			level = Add<Level010Listener>(Off("Items"));
			level.mouse = Item("mouse", 0, 0);
			level.cat1 = Thing("cat1", -2, 0);
			level.bell = bell = Thing("bell", 2, 0);
			level.girl = Off("girl");
			level.milk2 = Hidden("milk2", 1, 1.5f);
			level.milk2.GetComponent<BoxCollider2D>().enabled = false;
			level.cat2 = Hidden("cat2", 9, 9);
			level.plac = Off("plac");
			Add<BellLevel010>(bell).girl = level.girl;
			Listen(level.cat1, level.gameObject, "haveMouse", "mouse");
			Listen(level.milk2, level.gameObject, "showMilk2");
		});
		// Thirty steps let the mouse turn round, leaving its x scale at -1.
		Steps(30);
		Assert.Equal(-1f, level.mouse.transform.localScale.x);
		// Before the cat has the mouse, the bell only plays the girl's sound. Afterwards the bell
		// fires go_girl and enables milk2's collider, so milk2 can be tapped.
		Tap(bell);
		Wait(1);
		Assert.True(level.girl.audio.isPlaying && !Fired(level.girl, "go_girl"));
		Use(level.mouse, level.cat1);
		Assert.True(Fired(level.cat1, "have_mouse"));
		Tap(bell);
		Assert.True(Fired(level.girl, "go_girl") && level.milk2.GetComponent<BoxCollider2D>().enabled);
		Tap(level.milk2);
		Assert.True(Shown(level.milk2));
		OpensAfter(3);
		Assert.True(Shown(level.cat2) && !level.cat1.activeSelf);
	}
}

/*
 * Scenario tests for puzzle levels 11 to 20. Each builds the level's objects, wires fields and
 * listeners, and drives the puzzle with taps, drags, item uses, tilts and timed waits. Assertions
 * check that incomplete or wrong moves leave the exit shut, then that the full solution shows,
 * hides or fires what the level expects. Levels 18 to 20 are board puzzles: a four-in-a-line game
 * against seeded replies, pieces moved between three posts, and an outline drawn point to point.
 */
using UnityEngine;
using Xunit;

public class Levels11To20Tests : Play {
	[Fact]
	public void Level011AllFourPartsSendTheManOff() {
		Level011Listener level = null;
		GameObject[] spots = new GameObject[4];
		Level(11, () => {
			level = Add<Level011Listener>(Off("Items"));
			level.man = Off("man");
			string[] methods = { "showLegRight", "showLegLeft", "showJaket", "showPen" };
			for (int i = 0; i < 4; i++) {
				Listen(spots[i] = Hidden(methods[i], i - 2, 0), level.gameObject, methods[i]);
			}
			level.leg_right = spots[0];
			level.leg_left = spots[1];
			level.jaket = spots[2];
			level.pen = spots[3];
		});
		// Three of the four parts, tapped in any order, do not send the man off even after two
		// seconds; the fourth does.
		foreach (int i in new[] { 2, 0, 3 }) {
			Tap(spots[i]);
		}
		Wait(2);
		Assert.False(Fired(level.man, "man_go") || Open());
		Tap(spots[1]);
		Assert.True(Fired(level.man, "man_go"));
		OpensAfter(2);
	}

	[Fact]
	public void Level012SixthStabKillsTheSoldier() {
		GameObject soldier = null;
		Level(12, () => {
			Level012Listener level = Add<Level012Listener>(Off("Items"));
			level.soldier1 = soldier = Thing("soldier1", -1, 0);
			level.soldier2 = Thing("soldier2", 1, 0);
			Add<Knife012>(level.knife = Hidden("knife", 2, -1));
			Listen(soldier, level.gameObject, "attakSoldier1");
		});
		// The six taps alternate the knife and knife2 triggers, and after the sixth the soldier's
		// collider is off. kill fires in the step after 0.38 s have passed, not before.
		for (int i = 0; i < 6; i++) {
			Tap(soldier);
		}
		Assert.Equal(new[] { "knife", "knife2", "knife", "knife2", "knife", "knife2" }, soldier.GetComponent<Animator>().triggers);
		Assert.False(soldier.GetComponent<BoxCollider2D>().enabled);
		Wait(0.38f);
		Assert.False(Fired(soldier, "kill"));
		Steps(1);
		Assert.True(Fired(soldier, "kill"));
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level013WheelSwordAndDeskOpenTheExit() {
		Level013Listener level = null;
		GameObject wheel = null;
		Level(13, () => {
			level = Add<Level013Listener>(Off("Items"));
			RoundDrag013 round = Add<RoundDrag013>(wheel = Thing("wheel", -2, 0));
			wheel.GetComponent<Animator>().enabled = false;
			level.bat = round.bat = Thing("bat", 2, 1);
			level.bat.GetComponent<BoxCollider2D>().enabled = false;
			level.sword = Thing("sword", 0, 1);
			level.sword.GetComponent<BoxCollider2D>().enabled = false;
			level.man = Thing("man", 0, -1);
			level.desk = Thing("desk", 2, -1);
			Listen(level.man, level.gameObject, "sword_attac");
			Listen(level.desk, level.gameObject, "desk_attac");
		});
		// One 15-step drag of the wheel is not enough; the second fires round_go and enables the
		// bat's collider.
		Drag(wheel, 1, 0, 15);
		Assert.False(Fired(wheel, "round_go"));
		Drag(wheel, 1, 0, 15);
		Assert.True(Fired(wheel, "round_go") && level.bat.GetComponent<BoxCollider2D>().enabled);
		// Three taps on the man enable the sword and disable the man; 0.2 s later the sword's
		// animator has stopped. The desk needs three taps before the exit opens.
		for (int i = 0; i < 3; i++) {
			Tap(level.man);
		}
		Assert.True(level.sword.GetComponent<BoxCollider2D>().enabled && !level.man.GetComponent<BoxCollider2D>().enabled);
		Wait(0.2f);
		Assert.False(level.sword.GetComponent<Animator>().enabled);
		Tap(level.desk);
		Tap(level.desk);
		Assert.False(Open());
		Tap(level.desk);
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level014SandOffThenItemsInTurnOpenTheExit() {
		GrassLevel014 grass = null;
		GameObject place = null, hare = null;
		GameObject[] items = null;
		Level(14, () => {
			grass = Add<GrassLevel014>(Thing("grass", 0, -0.5f));
			grass.sand = Off("sand", false);
			grass.tree2 = Off("tree2", false);
			grass.stoun2 = Off("stoun2", false);
			grass.pan2 = Item("pan2", 2, -1);
			grass.pan2.GetComponent<Entity>().clickToPickUp = false;
			grass.pan2.SetActive(false);
			grass.fire = Off("fire", false);
			grass.par = Off("par", false);
			Add<TweenColor>(grass.par).enabled = false;
			grass.ears = Off("ears", false);
			grass.pan3 = Off("pan3", false);
			grass.man = Thing("man", 2, 1);
			grass.man.GetComponent<BoxCollider2D>().enabled = false;
			place = Thing("place", 0, 1);
			items = new[] { Item("tree", -2, 1), Item("stone", -1, 1), Item("pan", -2, 0), Item("ears", -1, 0), Item("match", 1, 0) };
			string[] methods = { "showTree2", "showStoun2", "showPan2", "showEars", "showFire" };
			for (int i = 0; i < 5; i++) {
				Listen(place, grass.gameObject, methods[i], items[i].name);
			}
			Listen(grass.man, grass.gameObject, "showPan3", "pan2");
			Add<hare_level014>(hare = Thing("hare", 3, -1));
		});
		// Items used on the place do nothing while the grass covers it. Five drags fade the grass
		// to an alpha below 0.01 within a second, and then each item in turn shows its object.
		Use(items[0], place);
		Assert.False(grass.tree2.activeSelf);
		for (int i = 0; i < 5; i++) {
			Drag(grass.gameObject, 0.5f, 0, 3);
		}
		Wait(1);
		Assert.True(grass.GetComponent<SpriteRenderer>().color.a < 0.01f);
		foreach (int i in new[] { 0, 1, 2, 3 }) {
			Use(items[i], place);
		}
		Assert.True(grass.tree2.activeSelf && grass.stoun2.activeSelf && grass.pan2.activeSelf && grass.ears.activeSelf);
		Assert.False(grass.pan2.GetComponent<Entity>().clickToPickUp);
		// The match shows par and starts its colour tween. pan2 cannot be picked up by a click and
		// reaches the man only through Use.
		Use(items[4], place);
		Assert.True(grass.par.activeSelf && grass.par.GetComponent<TweenColor>().enabled);
		Use(grass.pan2, grass.man);
		Assert.True(grass.pan3.activeSelf && Fired(grass.man, "man_go"));
		OpensAfter(0.5f);
		// Tapping the hare after the level is solved stops its animation.
		Tap(hare);
		Assert.False(hare.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void Level015FlyBurnedThenPotAndSecondBear() {
		GameObject bear = null, bear2 = null, fly = null, hive = null, pot = null, potItem = null, spoon = null;
		Level(15, () => {
			Add<Bear_level015>(bear = Thing("bear", -2, 0)).bear2 = bear2 = Off("bear2", false);
			GameObject tree = Off("tree");
			MuskaLevel015 muska = Add<MuskaLevel015>(fly = Thing("fly", 0, 1, tree));
			Object.Destroy(fly.GetComponent<Animator>());
			Add<TweenColor>(fly).enabled = false;
			muska.fire = Off("flame", false);
			Add<TweenColor>(muska.fire).enabled = false;
			Listen(fly, fly, "HideBeaz");
			Pot3_level015 pot3 = Add<Pot3_level015>(pot = Off("pot"));
			pot3.muska = fly;
			pot3.honey = Off("honey");
			Listen(hive = Thing("hive", 1, -1), pot, "ShowPot3", "potItem");
			potItem = Item("potItem", 2, 1);
			Listen(bear, bear, "showBear2", "spoon");
			spoon = Item("spoon", 2, 0);
		});
		// The bear roars when tapped, and by 2.5 s its sound has played twice.
		Tap(bear);
		Assert.True(Fired(bear, "bear_roar"));
		Wait(2.5f);
		Assert.Equal(2, bear.audio.playCount);
		// The pot is refused at the hive while the fly is there. Once the fly has been tapped and
		// two seconds have passed, the fly and the tree's animator are off, and the pot is then
		// taken, the honey hidden and the item used up.
		Use(potItem, hive);
		Assert.False(Fired(pot, "go"));
		Tap(fly);
		Wait(2);
		Assert.False(fly.activeSelf || GameObject.Find("tree").GetComponent<Animator>().enabled);
		Use(potItem, hive);
		Assert.True(Fired(pot, "go") && !potItem.activeSelf && GameObject.Find("honey") == null);
		Use(spoon, bear);
		Assert.True(bear2.activeSelf && !bear.activeSelf);
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level016ThirtyCaughtEggsOpenTheExit() {
		GameObject egg = null, pail = null;
		UILabel label = null;
		Level(16, () => {
			Add<EggLevel016>(egg = Off("egg"));
			PailLevel016 bucket = Add<PailLevel016>(pail = Thing("pail", 5, -1));
			bucket.speed = 0.1f;
			bucket.label = Off("label");
			label = Add<UILabel>(bucket.label);
			Off("chicken_L");
			Off("chicken_R");
			Off("chicken_C");
		});
		// With the pail at x 5, away from the eggs, 120 steps leave the label at 30/00. At x 0 it
		// catches one egg, giving 30/01, and after moving back the label reads 30/00 again.
		Steps(120);
		Assert.Equal("30/00", label.text);
		pail.transform.position = new Vector3(0, -1, 0);
		while (label.text == "30/00") {
			Steps(1);
		}
		Assert.Equal("30/01", label.text);
		pail.transform.position = new Vector3(5, -1, 0);
		Steps(120);
		Assert.Equal("30/00", label.text);
		// Steers the pail by tilt until the egg is gone: a gap above 0.05 gives a tilt of 1 and
		// one below -0.05 gives -1. For example, egg at 0.3 and pail at 0 tilts by 1.
		while (egg.activeSelf) {
			float gap = egg.transform.position.x - pail.transform.position.x;
			Input.acceleration = new Vector3(gap > 0.05f ? 1 : gap < -0.05f ? -1 : 0, 0, 0);
			Steps(1);
		}
		Assert.Equal("30/30", label.text);
		OpensAfter(0.5f);
	}

	[Fact]
	public void Level017BellRopeAndWheelFreeTheKeyThatOpensTheLock() {
		GameObject bell = null, rope = null, wheel = null, key = null, padlock = null;
		Level(17, () => {
			Add<BellLevel017>(bell = Thing("bell", 2, -0.5f));
			Add<RopeLevel017>(rope = Thing("rope", 0, 3.5f));
			Add<DragObject>(rope);
			RoundLevel017 round = Add<RoundLevel017>(wheel = Thing("wheel", -2, 0));
			round.ball = bell;
			round.rope = rope;
			key = Item("key", 1, 1);
			key.GetComponent<BoxCollider2D>().enabled = false;
			Off("Items");
			Add<LockLevel017>(padlock = Thing("lock", 0, -1.5f));
			Listen(padlock, padlock, "openLock", "key");
		});
		// One step of 0.6 tilt comes first, and the 20-step wheel drag still leaves the bell at
		// its start height of -0.5. Pulling the rope down moves the bell to x -1.12 and turns off
		// the rope and key colliders; a longer drag then frees the key.
		Input.acceleration = new Vector3(0.6f, 0, 0);
		Steps(1);
		Input.acceleration = Vector3.zero;
		Drag(wheel, 1, 0, 20);
		Assert.Equal(-0.5f, bell.transform.position.y);
		Drag(rope, 0, -1);
		Wait(1);
		Assert.Equal(-1.12f, bell.transform.position.x);
		Assert.False(rope.GetComponent<BoxCollider2D>().enabled || key.GetComponent<BoxCollider2D>().enabled);
		Drag(wheel, 1, 0, 40);
		Assert.True(key.GetComponent<BoxCollider2D>().enabled);
		Use(key, padlock);
		Assert.False(bell.GetComponent<BoxCollider2D>().enabled);
		OpensAfter(0.5f);
	}

	/// <summary>
	/// Builds a 4 by 4 board from a 16-character string, where B shows a black piece, W a white one
	/// and any other character neither. Tile i sits at column i % 4 and row i / 4, using integer
	/// division; for example, tile 6 is at x 0.5, y 0.5.
	/// </summary>
	static CounterLevel018[] Board(string cells) {
		var tiles = new CounterLevel018[16];
		Level(18, () => {
			Level018Controller board = Add<Level018Controller>(Off("Items"));
			board.arrCounter = new GameObject[16];
			for (int i = 0; i < 16; i++) {
				tiles[i] = Add<CounterLevel018>(board.arrCounter[i] = Thing("tile" + i, i % 4 - 1.5f, 1.5f - i / 4, board.gameObject));
				tiles[i].black = Off("black" + i, cells[i] == 'B');
				tiles[i].white = Off("white" + i, cells[i] == 'W');
			}
		});
		return tiles;
	}

	[Fact]
	public void Level018FourBlackInALineOpenTheExitAndAFullBoardClears() {
		// The fixed seed makes the replies repeatable. After black plays 0, 1, 2, 5, 8, 9 and 10,
		// white holds 3, 11 and 13, and no tile can be tapped until a second after each move.
		UnityEngine.Random.seed = 184;
		CounterLevel018[] tiles = Board("................");
		foreach (int i in new[] { 0, 1, 2, 5, 8, 9, 10 }) {
			Tap(tiles[i].gameObject);
			Assert.True(tiles[i].isBlack() && !tiles[3].GetComponent<BoxCollider2D>().enabled);
			Wait(1);
			Assert.True(tiles[i].GetComponent<BoxCollider2D>().enabled);
		}
		Assert.True(tiles[3].isWhite() && tiles[11].isWhite() && tiles[13].isWhite());
		// Black at 15 completes the diagonal 0, 5, 10, 15.
		Press(tiles[15].gameObject);
		OpensAfter(0.5f);
		Release();

		// Black at 14 leaves only 15, which white fills; the full board with no black line fires
		// hide, and a second later every tile is inactive.
		tiles = Board("BBWWWWBBBBWWWW..");
		Tap(tiles[14].gameObject);
		Wait(1);
		Assert.True(tiles[15].isWhite() && Fired(GameObject.Find("Items"), "hide"));
		Wait(1);
		Assert.DoesNotContain(tiles, tile => tile.isActive());

		// Black at 2 leaves only 3 for white, which fills the board and again fires hide.
		tiles = Board("BB..WWBBBBWWWWBB");
		Tap(tiles[2].gameObject);
		Wait(1);
		Assert.True(tiles[3].isWhite() && Fired(GameObject.Find("Items"), "hide"));
	}

	/// <summary>
	/// Drags a piece horizontally by the distance to toX over four steps, then waits for it to
	/// settle; for example, a piece at -2 sent to 0 moves by 2.
	/// </summary>
	static void Shift(GameObject piece, float toX) {
		Press(piece);
		Move(toX - piece.transform.position.x, 0, 4);
		Release();
		Wait(0.2f);
	}

	[Fact]
	public void Level019AllPiecesOnTheThirdPostOpenTheExit() {
		GameObject items = null;
		GameObject[] s = new GameObject[5];
		Level(19, () => {
			items = Thing("Items");
			items.GetComponent<BoxCollider2D>().enabled = false;
			Level019Controller level = Add<Level019Controller>(items);
			level.tree1 = Thing("post1", -2, 3);
			level.tree2 = Thing("post2", 0, 3);
			level.tree3 = Thing("post3", 2, 3);
			for (int i = 1; i <= 4; i++) {
				// s[i] starts on the first post at arrPosition[4 - i], so s4 takes index 0 and s1
				// index 3; size i ranks the pieces.
				s[i] = Thing("s" + i, -2, level.arrPosition[4 - i], items);
				s[i].GetComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.15f);
				Add<StounLevel019>(s[i]).size = i;
			}
			level.s1 = s[1];
			level.s2 = s[2];
			level.s3 = s[3];
			level.s4 = s[4];
		});
		// s2 cannot go onto the smaller s1, so it stays at x 2. Counting the two legal moves
		// before that refusal, the twelve listed moves and the final one make 15 moves, which
		// brings all four pieces onto the third post.
		Shift(s[1], 0);
		Shift(s[2], 2);
		Shift(s[2], 0);
		Assert.Equal(2f, s[2].transform.position.x);
		foreach (var (piece, x) in new[] { (1, 2), (3, 0), (1, -2), (2, 0), (1, 0), (4, 2), (1, 2), (2, -2), (1, -2), (3, 2), (1, 0), (2, 2) }) {
			Shift(s[piece], x);
		}
		Assert.False(Open());
		Shift(s[1], 2);
		Assert.True(Open() && Fired(items, "finish"));
	}

	[Fact]
	public void Level020OutlineDrawnPointToPointOpensTheExit() {
		Level020Controller level = null;
		GameObject[] points = new GameObject[6];
		Level(20, () => {
			level = Add<Level020Controller>(Off("Items"));
			level.l_12 = Off("l_12");
			level.l_13 = Off("l_13");
			level.l_14 = Off("l_14");
			level.l_15 = Off("l_15");
			level.l_23 = Off("l_23");
			level.l_24 = Off("l_24");
			level.l_25 = Off("l_25");
			level.l_34 = Off("l_34");
			level.l_35 = Off("l_35");
			level.l_45 = Off("l_45");
			level.audioError = Off("error");
			for (int i = 1; i <= 5; i++) {
				Add<PointLevel020>(points[i] = Thing("p" + i, i - 3, 0, level.gameObject)).point2 = Off("p" + i + "b");
			}
			level.p1 = points[1];
			level.p2 = points[2];
			level.p3 = points[3];
			level.p4 = points[4];
			level.p5 = points[5];
		});
		// Tapping points 1 to 5 in order draws lines up to l_45. Tapping 3 next plays the error
		// sound once and clears the lines drawn so far, l_12 among them. Redrawing and pressing
		// point 1 closes the outline.
		foreach (int i in new[] { 1, 2, 3, 4, 5 }) {
			Tap(points[i]);
		}
		Assert.True(level.l_45.activeSelf);
		Tap(points[3]);
		Assert.Equal(1, level.audioError.audio.playCount);
		Assert.False(level.l_12.activeSelf || level.l_35.activeSelf);
		foreach (int i in new[] { 1, 2, 3, 4, 5 }) {
			Tap(points[i]);
		}
		Press(points[1]);
		OpensAfter(0.5f);
	}
}

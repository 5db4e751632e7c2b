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
		Drag(wheel, 1, 0, 15);
		Assert.False(Fired(wheel, "round_go"));
		Drag(wheel, 1, 0, 15);
		Assert.True(Fired(wheel, "round_go") && level.bat.GetComponent<BoxCollider2D>().enabled);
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
		Use(items[4], place);
		Assert.True(grass.par.activeSelf && grass.par.GetComponent<TweenColor>().enabled);
		Use(grass.pan2, grass.man);
		Assert.True(grass.pan3.activeSelf && Fired(grass.man, "man_go"));
		OpensAfter(0.5f);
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
		Tap(bear);
		Assert.True(Fired(bear, "bear_roar"));
		Wait(2.5f);
		Assert.Equal(2, bear.audio.playCount);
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
}

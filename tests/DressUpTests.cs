// Choosing a mermaid, dressing her, the fish items and the mind game.
using UnityEngine;
using Xunit;

public class DressUpTests : SceneTest
{
	[Fact]
	public void ChosenMermaidLocksButtonsAndAloneIsShownAfterGo()
	{
		GameObject shapes = Go("mermaids");
		GameObject[] mermaids = { Go("m0", 0, 0, shapes), Go("m1", 0, 0, shapes), Go("m2", 0, 0, shapes) };
		GameObject[] buttons = { Go("b0", -3, -3, null, true), Go("b1", 0, -3, null, true), Go("b2", 3, -3, null, true) };
		for (int i = 0; i < 3; i++) {
			// index is copied on each pass so that each button's lambda keeps its own value rather
			// than the shared loop variable i.
			int index = i;
			mermaids[i].SetActive(true);
			Add<ChangeMurmet>(buttons[i], c => { c.index = index; c.murmetAnimator = shapes; c.allMurmetsButtons = buttons; });
		}
		Add<changeMermetShape>(shapes);
		Engine.Frame();
		// Tapping button 2 selects mermaid 2 and sets go. The later tap on button 1 changes
		// nothing, because the buttons stay locked until their colliders are enabled again 4
		// seconds on.
		Tap(3, -3);
		Assert.Equal(2, AppController.murmetSelected);
		Assert.True(shapes.GetComponent<Animator>().GetBool("go"));
		Tap(0, -3);
		Assert.Equal(2, AppController.murmetSelected);
		Wait(4);
		Assert.True(buttons[1].GetComponent<Collider2D>().enabled);

		// The animation's message shows only the selected mermaid and clears go.
		shapes.SendMessage("MurmetChanger");
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(mermaids, m => m.activeSelf));
		Assert.False(shapes.GetComponent<Animator>().GetBool("go"));
	}

	[Fact]
	public void TabsOpenTheirScrollerAndAnItemDressesTheShownMermaid()
	{
		Effects();
		GameObject scroller = Go("scroller"), other = On(Go("otherScroller")), otherMark = On(Go("otherMark"));
		GameObject tab = Go("tab", 0, 3, null, true);
		Go("mark", 0, 3, tab);
		Add<activeScroller>(tab, a => { a.itemScroller = scroller; a.OtherItemScroller = new[] { other }; a.otherIndicators = new[] { otherMark }; });
		Engine.Frame();
		// Before any tap, the dress list is 0 followed by five -1 entries.
		Assert.Equal(new[] { 0, -1, -1, -1, -1, -1 }, AppController.allDressItems);
		Tap(0, 3);
		// The tab's first child mark and its scroller are shown, the other scroller and mark are
		// hidden, and the tab's animator go is set.
		Assert.True(tab.transform.GetChild(0).gameObject.activeSelf && scroller.activeSelf);
		Assert.False(other.activeSelf || otherMark.activeSelf);
		Assert.True(tab.GetComponent<Animator>().GetBool("go"));

		Sprite off = Spr(1, 1);
		GameObject hairTab = Go("hairTab", -3, 3, null, true), shoeTab = Go("shoeTab", 3, 3, null, true);
		GameObject hair = Go("hair"), shoes = On(Go("shoes"));
		EnableScroller shoe = Add<EnableScroller>(shoeTab, e => { e.allScrollersToDisable = new GameObject[0]; e.allObjects = new EnableScroller[0]; e.scrollerToEnable = shoes; });
		Sprite shoeOn = shoeTab.GetComponent<SpriteRenderer>().sprite;
		// The shoe tab starts with the off sprite. After the hair tab is tapped, the hair tab
		// shows offSprite and the shoe tab gets back the sprite saved just before.
		shoeTab.GetComponent<SpriteRenderer>().sprite = off;
		Add<EnableScroller>(hairTab, e => { e.allScrollersToDisable = new[] { shoes }; e.allObjects = new[] { shoe }; e.scrollerToEnable = hair; e.offSprite = off; });
		Engine.Frame();
		Tap(-3, 3);
		Assert.True(hair.activeSelf);
		Assert.False(shoes.activeSelf);
		Assert.Same(off, hairTab.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(shoeOn, shoeTab.GetComponent<SpriteRenderer>().sprite);

		GameObject[] shown = { Go("mermaid0"), On(Go("mermaid1")) };
		GameObject[] bodies = { Go("body0"), Go("body1") };
		Sprite dress = Spr(2, 2);
		ActiveItemsFromScroller item = Add<ActiveItemsFromScroller>(Go("3"), i => { i.itemOnBody = bodies; i.allmermets = shown; i.newItem = dress; i.itemIndex = 2; });
		Engine.Frame();
		// With mermaid1 the one shown, the list becomes 1, -1, 2, and body 1, not body 0, is shown
		// wearing the dress.
		item.ActiveItemOnBody();
		Assert.Equal(new[] { 1, -1, 2, -1, -1, -1 }, AppController.allDressItems);
		Assert.True(bodies[1].activeSelf);
		Assert.False(bodies[0].activeSelf);
		Assert.Same(dress, bodies[1].GetComponent<SpriteRenderer>().sprite);
	}

	GameObject fish, reference;

	/// <summary>
	/// Makes the item for a place: a slot object named slot plus the place, and an item named id +
	/// 1 under a tray.
	/// </summary>
	enableFishItemAndChk FishItem(int place, int id)
	{
		GameObject slot = Go("slot" + place);
		return Add<enableFishItemAndChk>(Go((id + 1).ToString(), 0, 0, On(Go("tray"))), f => { f.index = place; f.itemOnFish = slot; f.newItem = Spr(2, 2); });
	}

	void FishScene()
	{
		Effects();
		fish = On(Go("Fish"));
		reference = On(Go("FishRefrence"));
		// Five places draw from three wanted sprites; AppController.allFishItems holds the wanted
		// id for each place, which the tests read back.
		Sprite[] wanted = { Spr(1, 1), Spr(2, 2), Spr(3, 3) };
		for (int i = 0; i < 5; i++) {
			int place = i;
			Add<getFishItems>(Go("want" + i), g => { g.allItems = wanted; g.index = place; });
		}
	}

	[Fact]
	public void RightItemForEveryPlaceCelebratesAndSendsTheFishOff()
	{
		FishScene();
		for (int i = 0; i < 5; i++) {
			// Each correct item marks its place's check with 1.
			FishItem(i, AppController.allFishItems[i]).enableItem();
			Assert.Equal(1, AppController.allFishItemchk[i]);
		}
		// After the fifth item, particle8 exists and is shown, isFunctional is set, the reference
		// is hidden and the fish animator's goFish is set. Six seconds later the fish is hidden
		// with all five checks back at 0, and a second after that it is shown again.
		Assert.True(GameObject.Find("particle8").activeSelf);
		Assert.True(enableFishItemAndChk.isFunctional);
		Assert.False(reference.activeSelf);
		Assert.True(fish.GetComponent<Animator>().GetBool("goFish"));
		Wait(6);
		Assert.False(fish.activeSelf);
		Assert.Equal(new int[5], AppController.allFishItemchk);
		Wait(1);
		Assert.True(fish.activeSelf);

		GameObject board = Go("board");
		GameObject placed = On(Go("placed", 0, 0, board));
		// Adding DisaBleCHild to the board hides the placed item, clears isFunctional and shows
		// the reference again.
		Add<DisaBleCHild>(board, d => d.refrenceFish = reference);
		Assert.False(placed.activeSelf || enableFishItemAndChk.isFunctional);
		Assert.True(reference.activeSelf);
	}

	[Fact]
	public void WrongFishItemClearsItsPlaceAndPlaysTheTrayBuzz()
	{
		FishScene();
		FishItem(0, AppController.allFishItems[0]).enableItem();
		// (id + 1) % 3 always gives a different one of the three ids; for example, 2 gives 0.
		enableFishItemAndChk wrong = FishItem(0, (AppController.allFishItems[0] + 1) % 3);
		wrong.enableItem();
		// The wrong item resets the check to 0 and leaves the slot shown. The buzz plays from the
		// tray's AudioSource, not from the item's own, and no particle8 appears.
		Assert.Equal(0, AppController.allFishItemchk[0]);
		Assert.True(wrong.itemOnFish.activeSelf);
		Assert.True(wrong.transform.parent.GetComponent<AudioSource>().isPlaying);
		Assert.False(wrong.GetComponent<AudioSource>().isPlaying);
		Assert.Null(GameObject.Find("particle8"));
	}

	[Fact]
	public void MindGameTicksMatchesCrossesOthersAndShowsNextAfterEight()
	{
		On(Go("GamePlayM"));
		GameObject[] shown = { Go("item0"), Go("item1"), Go("item2") };
		GameObject tick = Go("tick"), next = Go("next");
		GameObject mind = Go("mind");
		Add<mermaidMind>(mind, m => { m.mermaids = new[] { Go("m0"), Go("m1") }; m.items = shown; m.tickBtn = tick; });
		Sprite right = Spr(1, 1), wrong = Spr(2, 2);
		AudioClip yes = new AudioClip(), no = new AudioClip();
		itemClick[] answers = new itemClick[3];
		// Creates three answer buttons at x -3, 0 and 3 for item numbers 0 to 2, all wired to the
		// same mind, tick and next objects, then runs a frame.
		void Visit()
		{
			for (int i = 0; i < 3; i++) {
				int number = i;
				answers[i] = Add<itemClick>(Go("answer" + i, i * 3 - 3, -3, null, true), c => {
					c.itemNumber = number; c.mermaids = mind; c.btnTick = tick; c.tick = right; c.cross = wrong; c.btnNext = next; c.clip = new[] { yes, no };
				});
			}
			Engine.Frame();
		}
		Visit();
		mind.SendMessage("changeMindBuble");
		int asked = mermaidMind.CurentItemNumber;
		Assert.True(shown[asked].activeSelf);
		// Before clickAllowTru even the right answer does nothing, so the tick stays hidden.
		Tap(asked * 3 - 3, -3);
		Assert.False(tick.activeSelf);

		mind.SendMessage("clickAllowTru");
		int other = (asked + 1) % 3;
		// Once answers are allowed, a wrong answer shows the tick with the cross sprite and loads
		// the second clip into that answer's AudioSource.
		Tap(other * 3 - 3, -3);
		Assert.True(tick.activeSelf);
		Assert.Same(wrong, tick.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(no, answers[other].GetComponent<AudioSource>().clip);

		// A second visit counts its eight right answers from zero again.
		for (int visit = 0; visit < 2; visit++) {
			if (visit == 1) {
				// The old answers are destroyed and next is hidden, so that next can be shown
				// again only by the new buttons' eighth right answer.
				foreach (itemClick answer in answers) {
					Object.Destroy(answer.gameObject);
				}
				next.SetActive(false);
				Visit();
			}
			for (int round = 0; round < 8; round++) {
				mind.SendMessage("changeMindBuble");
				Assert.False(tick.activeSelf);
				mind.SendMessage("clickAllowTru");
				Tap(mermaidMind.CurentItemNumber * 3 - 3, -3);
				Assert.Same(right, tick.GetComponent<SpriteRenderer>().sprite);
				// Next must stay hidden for rounds 0 to 6 and show on round 7, the eighth right
				// answer.
				Assert.Equal(round == 7, next.activeSelf);
			}
		}
	}
}

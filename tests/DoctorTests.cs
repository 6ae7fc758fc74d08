// The doctor's tools and the health bars.
using UnityEngine;
using Xunit;

public class DoctorTests : SceneTest
{
	GameObject bar, dragon;

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with its own empty health
	/// bar and a dragon at (-5, 3).
	/// </summary>
	public DoctorTests()
	{
		bar = Go("healthBar");
		dragon = Go("dragon", -5, 3);
		// Scale x 0 is an empty bar, and all growth is measured from it.
		bar.transform.localScale = new Vector3(0, 1, 1);
		On(bar);
		On(dragon);
	}

	/// <summary>
	/// Runs three frames to let a growth play out, then checks for exactly one step: the bar at 1/6
	/// to four decimal places, and the dragon moved from x -5 to -4.2, which is 0.8 to the right.
	/// </summary>
	void AssertBarGrewOnce()
	{
		Engine.Frames(3);
		Assert.Equal(1f / 6, bar.transform.localScale.x, 4);
		Assert.Equal(-4.2f, dragon.transform.position.x, 4);
	}

	[Fact]
	public void TowelFadesTheMudAndGrowsTheBarOnce()
	{
		GameObject[] mud = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			mud[i] = On(Go("mud" + i, 0, 0, null, true));
		}
		GameObject towel = Go("towel", 3, 0, null, true);
		GameObject listener = Go("listener");
		Add<towelListnr>(listener, t => { t.towel = towel; t.allMud = mud; t.healtheBar = bar; t.dragon = dragon; });
		Add<medicalScreenTowel>(towel, t => { t.otherCollider = listener; t.dragSprite = Spr(1, 1); });
		Sprite dry = towel.GetComponent<SpriteRenderer>().sprite;
		Engine.Frame();
		// The towel is dragged from its start at (3, 0) onto the mud at the origin. After the
		// first hold the last patch is about half faded, but the bar has not grown yet.
		Drag(3, 0, 0, 0);
		Hold(0, 0, 20);
		Assert.InRange(mud[3].GetComponent<SpriteRenderer>().color.a, 0.3f, 0.7f);
		Assert.Equal(0f, bar.transform.localScale.x);
		// The longer hold fades the first patch to alpha 0.2 or less. On release the towel snaps
		// back to (3, 0) with its dry sprite, and the bar grows once.
		Hold(0, 0, 25);
		Assert.True(mud[0].GetComponent<SpriteRenderer>().color.a <= 0.2f);
		Touch(TouchPhase.Ended, 0, 0);
		Assert.Equal(new Vector3(3, 0, 0), towel.transform.position);
		Assert.Same(dry, towel.GetComponent<SpriteRenderer>().sprite);
		AssertBarGrewOnce();
	}

	[Fact]
	public void TubeOverBloodHidesItShowsItsChildAndGrowsTheBarOnce()
	{
		GameObject blood = On(Go("blood", 0, 0, null, true));
		GameObject clean = Go("clean", 0, 0, blood);
		GameObject tube = Go("tube", 3, 0, null, true);
		GameObject listener = Go("listener");
		Add<tubeListner>(listener, t => { t.tube = tube; t.allBlood = new[] { blood }; t.healtheBar = bar; t.dragon = dragon; });
		GameObject pointer = Go("pointer");
		Add<medicalScreenTubeDrag>(tube, t => { t.otherCollider = listener; t.dragSprite = Spr(1, 1); t.pointer1 = pointer; t.Pointer2 = Go("pointer2"); });
		Engine.Frame();
		Drag(3, 0, 0, 0);
		// The tube over the blood acts at once during the drag: the pointer is shown, the blood
		// sprite is hidden and its child clean is shown.
		Assert.True(pointer.activeSelf);
		Assert.False(blood.GetComponent<SpriteRenderer>().enabled);
		Assert.True(clean.activeSelf);
		Hold(0, 0, 10);
		Touch(TouchPhase.Ended, 0, 0);
		Assert.False(pointer.activeSelf);
		Assert.Equal(new Vector3(3, 0, 0), tube.transform.position);
		AssertBarGrewOnce();
	}

	[Fact]
	public void MedicineDroppedOnTheMouthIsGivenOnceAndMissesOnlySnapBack()
	{
		GameObject mouth = Go("mouth", 0, 0, null, true);
		mouth.GetComponent<SpriteRenderer>().enabled = false;
		On(mouth);
		GameObject lips = Go("lips", 0, 1);
		Sprite open = Spr(3, 3);
		Sprite[] faces = { Spr(1, 1), Spr(2, 2) };
		Add<changeMouthSprite>(lips, m => m.allExpressions = faces);
		GameObject medicine = Go("medicine", 3, 0, null, true);
		Add<medicineDrag>(medicine, m => {
			m.otherCollider = mouth; m.healtheBar = bar; m.dragon = dragon; m.pointer = Go("pointer"); m.lips = lips; m.mouthOpenSprite = open; m.dragSprite = Spr(1, 1);
		});
		Engine.Frame();
		// The first drop, at (3, 3), misses the mouth, so the medicine snaps back and the mouth
		// animator's go stays false.
		Drag(3, 0, 3, 3);
		Touch(TouchPhase.Ended, 3, 3);
		Assert.Equal(new Vector3(3, 0, 0), medicine.transform.position);
		Assert.False(mouth.GetComponent<Animator>().GetBool("go"));

		// A drop on the mouth opens the lips, sets go and shows the mouth sprite, but the bar
		// waits a second before it grows.
		Drag(3, 0, 0, 0);
		Touch(TouchPhase.Ended, 0, 0);
		Assert.Same(open, lips.GetComponent<SpriteRenderer>().sprite);
		Assert.True(mouth.GetComponent<Animator>().GetBool("go"));
		Assert.True(mouth.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(0f, bar.transform.localScale.x);
		Wait(1);
		AssertBarGrewOnce();
		// Five seconds on, the lips still show the open sprite.
		Wait(5);
		Assert.Same(open, lips.GetComponent<SpriteRenderer>().sprite);

		// A third drop on the mouth grows nothing and the bar stays at 1/6, so the medicine counts
		// only once.
		Drag(3, 0, 0, 0);
		Touch(TouchPhase.Ended, 0, 0);
		Wait(1.1f);
		Assert.Equal(1f / 6, bar.transform.localScale.x, 4);
	}

	[Fact]
	public void ThornsPickedOneByOneIntoTheTrayGrowTheBarOnRelease()
	{
		GameObject tray = Go("tray", 5, -3, null, true);
		GameObject receiver = Go("receiver");
		GameObject[] thorns = { On(Go("thorn0", -6, 3, receiver, true)), On(Go("thorn1", -3, 3, receiver, true)), On(Go("thorn2", 0, 3, receiver, true)) };
		GameObject plucker = Go("plucker", 0, -3, null, true);
		GameObject jaw = On(Go("jaw", 0, -3, plucker));
		GameObject lips = On(Go("lips"));
		Sprite happy = Spr(3, 3);
		Add<nailPluckerReciever>(receiver, r => {
			r.sareKanta = thorns; r.nailPlucker = plucker; r.tray = tray; r.healtheBar = bar; r.fishModeSprite = happy; r.fishLips = lips; r.dragon = dragon;
		});
		Add<medicalScreenPlucker>(plucker, p => { p.otherCollider = receiver; p.tray = tray; });
		Engine.Frame();
		// A drag from the plucker over thorn0 and on to (-6, 0), released away from the tray,
		// leaves thorn0 under the receiver at its own place.
		Drag(0, -3, -6, 3, -6, 0);
		Touch(TouchPhase.Ended, -6, 0);
		Assert.Same(receiver.transform, thorns[0].transform.parent);
		Assert.Equal(new Vector3(-6, 3, 0), thorns[0].transform.position);
		for (int i = 0; i < 3; i++) {
			float x = thorns[i].transform.position.x;
			// For each thorn, reaching it parents it to the plucker and turns the jaw to 12.54
			// degrees. Reaching the tray at (5, -3) moves the thorn under the tray at scale 0.4,
			// yet the bar does not grow then, and on release the plucker snaps back to (0, -3).
			Drag(0, -3, x, 3);
			Assert.Same(plucker.transform, thorns[i].transform.parent);
			Assert.Equal(12.54f, jaw.transform.eulerAngles.z);
			Drag(x, 3, 5, -3);
			Assert.Same(tray.transform, thorns[i].transform.parent);
			Assert.Equal(new Vector3(0.4f, 0.4f, 1), thorns[i].transform.localScale);
			Assert.Equal(0f, bar.transform.localScale.x);
			Touch(TouchPhase.Ended, 5, -3);
			Assert.Equal(new Vector3(0, -3, 0), plucker.transform.position);
		}
		// After the third thorn the bar has grown once and the fish lips show the happy sprite;
		// 0.6 seconds later the tray is hidden.
		AssertBarGrewOnce();
		Assert.Same(happy, lips.GetComponent<SpriteRenderer>().sprite);
		Wait(0.6f);
		Assert.False(tray.activeSelf);
	}

	[Fact]
	public void GermSuckerStopsEachGermItTouchesAndSnapsBack()
	{
		GameObject[] germs = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			// Germ 0 sits at the origin and germ 1 at (0, 3), and both move toward the origin;
			// before any touch, germ 0's animator is off.
			germs[i] = Go("germ" + i, 0, i * 3, null, true);
			Add<autoMovement>(germs[i], m => m.destinationPosition = new Vector3(0, 0, 0));
		}
		GameObject sucker = Go("sucker", 4, -3, null, true);
		Add<germSuckerDestroyer>(sucker, g => g.allGrems = germs, false);
		Add<medicalScreenGermSuckerDrag>(sucker, s => s.otherCollider = sucker);
		Engine.Frame();
		Assert.False(germs[0].GetComponent<Animator>().enabled);
		// Dragging the sucker to the origin stops only germ 0: its movement is disabled and its
		// animator enabled, while germ 1 keeps moving. The sucker then snaps back.
		Drag(4, -3, 0, 0);
		Touch(TouchPhase.Ended, 0, 0);
		Assert.False(germs[0].GetComponent<autoMovement>().enabled);
		Assert.True(germs[0].GetComponent<Animator>().enabled);
		Assert.True(germs[1].GetComponent<autoMovement>().enabled);
		Assert.False(germs[1].GetComponent<Animator>().enabled);
		Assert.Equal(new Vector3(4, -3, 0), sucker.transform.position);
	}

	[Fact]
	public void XrayGermsTappedAwayGrowTheBarAndTheCrossCloses()
	{
		GameObject home = On(Go("home"));
		GameObject xray = Go("xray");
		for (int i = 0; i < 2; i++) {
			Add<destroyDamagePart>(Go("red" + i, i * 2, 0, xray, true), d => d.isRedGerm = true);
		}
		Add<crossClicked>(Go("cross", 4, 3, xray, true), c => c.home = home);
		Add<damageChk>(xray, d => { d.startIndex = 0; d.endIndex = 2; d.homeBtn = home; d.healtheBar = bar; d.dragon = dragon; }, false);
		Add<enableXray>(Go("xrayBtn", -4, 0, null, true), e => { e.xRayObj = xray; e.homeBtn = home; });
		Engine.Frame();
		// Opening the xray hides home and sets the static isXrayEnabled. The cross at (4, 3) then
		// closes it, clears the flag and shows home again.
		Tap(-4, 0);
		Assert.True(xray.activeSelf && enableXray.isXrayEnabled);
		Assert.False(home.activeSelf);
		Tap(4, 3);
		Assert.False(xray.activeSelf || enableXray.isXrayEnabled);
		Assert.True(home.activeSelf);

		Tap(-4, 0);
		// With red germs at x 0 and 2, the first tap leaves the xray open. The second tap grows
		// the bar once, closes the xray and shows home.
		Tap(0, 0);
		Assert.True(xray.activeSelf);
		Tap(2, 0);
		AssertBarGrewOnce();
		Assert.False(xray.activeSelf);
		Assert.True(home.activeSelf);
	}

	[Fact]
	public void HalfHealthFiresTheItemBarAndAnItemBarPastHalfSwaps()
	{
		GameObject itemBar = On(Go("itemBar")), itemBar2 = Go("itemBar2");
		Add<powerBarChk>(Go("check"), p => { p.powerBar = bar; p.mainItemBar = itemBar; p.mainItemBar2 = itemBar2; });
		GameObject previous = On(Go("previous")), next = Go("next");
		GameObject grower = Go("grower");
		// The grower starts at half scale, which must not swap the item bars.
		grower.transform.localScale = new Vector3(0.5f, 1, 1);
		Add<changeItemBar>(grower, c => { c.previousBar = previous; c.nextBar = next; });
		Engine.Frames(2);
		Assert.False(itemBar.GetComponent<Animator>().GetBool("go") || itemBar2.activeSelf);
		Assert.True(previous.activeSelf);
		// With the health bar at exactly 0.5 the item bar fires, setting go and showing itemBar2.
		// The grower must pass 0.5 (here 0.6) before previous is hidden and next is shown.
		bar.transform.localScale = new Vector3(0.5f, 1, 1);
		grower.transform.localScale = new Vector3(0.6f, 1, 1);
		Engine.Frame();
		Assert.True(itemBar.GetComponent<Animator>().GetBool("go") && itemBar2.activeSelf);
		Assert.False(previous.activeSelf);
		Assert.True(next.activeSelf);
	}
}

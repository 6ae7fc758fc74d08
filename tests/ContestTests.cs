// The beauty contest.
using UnityEngine;
using Xunit;

/// <summary>
/// Tests of the contest scenes; girlRandom's picks are read back from its static fields canidate,
/// girl1Index and girl2Index, which the tests that need rivals fill through Candidates.
/// </summary>
public class ContestTests : SceneTest
{
	/// <summary>
	/// chosen is girls[2], the mermaid picked by the first allDressItems entry; scenario is the
	/// object the contest reveals at its end.
	/// </summary>
	GameObject chosen, scenario;

	// Five mermaids; the player dressed mermaid 2 in bra 1 and crown 0.
	void Candidates()
	{
		AppController.allDressItems = new[] { 2, 1, -1, 0, -1, -1 };
		GameObject[] girls = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			girls[i] = Go("girl" + i);
		}
		chosen = girls[2];
		scenario = Go("scenario1");
		// girlRandom makes its draw while it is being added, so the asserts right after Candidates
		// can read the picks without running a frame.
		Add<girlRandom>(Go("random"), g => { g.girls = girls; g.scenerio1 = scenario; });
	}

	GameObject Necklace()
	{
		// Both the flag and the mainItem tag are set because the tests expect the contest scripts
		// to find this necklace and hang it on a holder.
		AppController.isneklace = true;
		GameObject necklace = On(Go("madeNecklace"));
		necklace.tag = "mainItem";
		On(Go("gem", 0, 0, necklace));
		return necklace;
	}

	[Fact]
	public void ChosenMermaidAndTwoRivalsAndSheWearsHerDressAndNecklace()
	{
		Candidates();
		// Candidate 0 is always the chosen girl, and the two rivals are different indices from 1
		// to 4, so neither of them can be her.
		Assert.Same(chosen, girlRandom.canidate[0]);
		Assert.InRange(girlRandom.girl1Index, 1, 4);
		Assert.InRange(girlRandom.girl2Index, 1, 4);
		Assert.NotEqual(girlRandom.girl1Index, girlRandom.girl2Index);

		GameObject necklace = Necklace();
		GameObject holder = Go("holder", 0, 0, chosen);
		GameObject[] items = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			items[i] = On(Go("item" + i, 0, 0, chosen));
		}
		Sprite bra = Spr(1, 1), crown = Spr(2, 2);
		Add<GirlsChangeOver>(chosen, g => {
			g.neklace = holder; g.neklacePos = new Vector3(0, 1, 0); g.neklaceScale = Vector3.one; g.DressUpItems = items;
			g.bra = new[] { Spr(3, 3), bra }; g.crown = new[] { crown };
		});
		Wait(0.3f);
		// Worked trace: entries 1 to 5 of allDressItems feed DressUpItems 0 to 4, so entry 1
		// (value 1) puts bra[1] on items[0], entry 3 (value 0) puts crown[0] on items[2], and the
		// -1 entries 2, 4 and 5 leave items 1, 3 and 4 hidden.
		Assert.Same(bra, items[0].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(crown, items[2].GetComponent<SpriteRenderer>().sprite);
		Assert.False(items[1].activeSelf || items[3].activeSelf || items[4].activeSelf);
		// The made necklace is moved under the holder, the holder is shown, and the necklace lands
		// at neklacePos (0, 1, 0).
		Assert.Same(holder.transform, necklace.transform.parent);
		Assert.True(holder.activeSelf);
		Assert.Equal(new Vector3(0, 1, 0), necklace.transform.position);
		// About 2.8 seconds in all, the contest moves on: the scenario is shown and the chosen
		// girl is hidden.
		Wait(2.5f);
		Assert.True(scenario.activeSelf);
		Assert.False(chosen.activeSelf);
	}

	[Fact]
	public void MadeNecklaceIsHungOnItsHolderAboveTheOthers()
	{
		GameObject necklace = Necklace();
		GameObject holder = Go("neck");
		Add<girlsJewelry>(Go("jewelry"), j => { j.neckalce = holder; j.necklacePos = new Vector3(1, 2, 0); j.necklaceScale = Vector3.one; });
		Assert.Same(holder.transform, necklace.transform.parent);
		// The holder, not the necklace, takes necklacePos; the necklace sits at zero offset on it,
		// and its gem child is raised to sorting layer 4.
		Assert.Equal(new Vector3(1, 2, 0), holder.transform.localPosition);
		Assert.Equal(Vector3.zero, necklace.transform.localPosition);
		Assert.Equal(4, necklace.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerID);
	}

	GameObject screen, next;

	/// <summary>
	/// Builds the start screen with the tick button at (3, -3) and the other button at (-3, -3),
	/// then runs one frame, after which the chosen girl is shown at x -0.03.
	/// </summary>
	void StartScreen()
	{
		Candidates();
		screen = On(Go("startScreen"));
		next = Go("voting");
		GameObject tick = Go("tick", 3, -3, screen, true), other = Go("other", -3, -3, screen, true);
		Add<startContest>(Go("start", 0, 0, screen), s => { s.tickbtn = On(tick); s.dbBtn = On(other); s.myObj = screen; s.nextObj = next; });
		Engine.Frame();
		Assert.True(chosen.activeSelf);
		Assert.Equal(new Vector3(-0.03f, 0, 0), chosen.transform.localPosition);
	}

	[Fact]
	public void SheIsShownAndTheTickMovesOn()
	{
		StartScreen();
		Touch(TouchPhase.Began, 3, -3);
		// The tick does not act within the touch itself; the screen goes only on the next frame,
		// whereas the other button moves on during its touch.
		Assert.True(screen.activeSelf);
		Engine.Frame();
		Assert.False(chosen.activeSelf || screen.activeSelf);
		Assert.True(next.activeSelf);
		// Moving on also shrinks the chosen girl to 0.8.
		Assert.Equal(new Vector3(0.8f, 0.8f, 0), chosen.transform.localScale);
	}

	[Fact]
	public void OtherButtonMovesOnAtOnce()
	{
		StartScreen();
		Touch(TouchPhase.Began, -3, -3);
		Assert.False(chosen.activeSelf || screen.activeSelf);
		Assert.True(next.activeSelf);
	}

	[Fact]
	public void FourVotesBetweenPairsEachMarkingALikeThenTheNextScreen()
	{
		Candidates();
		GameObject voting = On(Go("voting")), result = Go("result");
		On(Go("right", 3, -3, voting, true));
		GameObject[] likes = { On(Go("like1")), On(Go("like2")), On(Go("like3")), On(Go("like4")) };
		Sprite liked = Spr(2, 2);
		Add<showGirl>(Go("left", -3, -3, voting, true), s => {
			s.nextObj = result; s.myObj = voting; s.rightbtn = GameObject.Find("right");
			s.like1 = likes[0]; s.like2 = likes[1]; s.like3 = likes[2]; s.like4 = likes[3]; s.like1sp = liked;
			s.positionLeft = new Vector3(-2, 0, 0); s.positionRight = new Vector3(2, 0, 0);
			s.positionLeftStart = new Vector3(-8, 0, 0); s.positionRightStart = new Vector3(8, 0, 0);
		});
		// 52 frames let the first pair, candidates 1 and 3, slide from their start positions at x
		// -8 and 8 to -2 and 2.
		Engine.Frames(52);
		Assert.True(girlRandom.canidate[1].activeSelf && girlRandom.canidate[3].activeSelf);
		Assert.Equal(new Vector3(-2, 0, 0), girlRandom.canidate[1].transform.position);

		// A tap on the left button votes: candidate 1 is hidden, candidate 2 is placed at the
		// right start x 8 to slide in, and the first like takes the liked sprite.
		Tap(-3, -3);
		Assert.False(girlRandom.canidate[1].activeSelf);
		Assert.Equal(new Vector3(8, 0, 0), girlRandom.canidate[2].transform.position);
		Assert.Same(liked, likes[0].GetComponent<SpriteRenderer>().sprite);
		Tap(3, -3);
		Assert.Equal(1, showGirl.count);
		Engine.Frames(50);
		// 50 frames later, candidate 2 has reached the right position at x 2.
		Assert.Equal(new Vector3(2, 0, 0), girlRandom.canidate[2].transform.position);
		for (int vote = 2; vote <= 4; vote++) {
			Wait(2);
			// Votes 2 and 4 tap the right button (x 3) and vote 3 taps the left (x -3). Each marks
			// the like with the vote's number, and the result stays hidden until 1.1 seconds after
			// the fourth vote, when count is back at 0.
			Tap(vote % 2 == 0 ? 3 : -3, -3);
			Assert.Same(liked, likes[vote - 1].GetComponent<SpriteRenderer>().sprite);
			Assert.False(result.activeSelf);
		}
		Wait(1.1f);
		Assert.True(result.activeSelf);
		Assert.False(voting.activeSelf);
		Assert.Equal(0, showGirl.count);
	}

	[Fact]
	public void ThreeArePlacedAtRandomAndPodiumAndCrownFollowHerPlace()
	{
		Candidates();
		GameObject[] stands = { Go("d1"), Go("d2"), Go("d3") };
		GameObject crown = Go("taaj"), home = Go("home"), sparkle = Go("sparkle");
		// Slots are left, centre and right. Trace for place 0: the chosen girl goes to x -3 at
		// scale 0.5, rival girl1 goes to slot (0 + 2) % 3 = 2 at x 3, the crown takes pos3's y of
		// 3, and only stand d1 animates. Place 1 gives crown y 1 and stand d3; place 2 gives crown
		// y 2 and stand d2.
		Vector3[] slots = { new Vector3(-3, 0, 0), Vector3.zero, new Vector3(3, 0, 0) };
		Add<finalgirlsResult>(Go("result"), f => {
			f.d1 = stands[0]; f.d2 = stands[1]; f.d3 = stands[2]; f.s1 = Go("s1"); f.s2 = Go("s2"); f.s3 = Go("s3");
			f.taaj = crown; f.homeButton = home; f.particleSystem = sparkle; f.positionArr = slots;
			f.pos1 = new Vector3(0, 1, 0); f.pos2 = new Vector3(0, 2, 0); f.pos3 = new Vector3(0, 3, 0);
		});
		Engine.Frame();
		int place = finalgirlsResult.pos1Index;
		Assert.Equal(slots[place], chosen.transform.localPosition);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0), chosen.transform.localScale);
		Assert.Equal(slots[(place + 2) % 3], girlRandom.canidate[girlRandom.girl1Index].transform.localPosition);
		Assert.True(girlRandom.canidate[girlRandom.girl2Index].activeSelf);
		Assert.Equal(new[] { 3f, 1f, 2f }[place], crown.transform.localPosition.y);
		Assert.True(stands[new[] { 0, 2, 1 }[place]].GetComponent<Animator>().enabled);
		Assert.Single(System.Array.FindAll(stands, d => d.GetComponent<Animator>().enabled));
		Assert.False(home.activeSelf);
		// The home button and the sparkle stay hidden until 101 frames have run.
		Engine.Frames(101);
		Assert.True(home.activeSelf && sparkle.activeSelf);
	}
}

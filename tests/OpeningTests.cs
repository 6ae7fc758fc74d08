// Opening, navigation, ads, sound, unlocks, hints, effects and swipes.
using UnityEngine;
using Xunit;

public class OpeningTests : SceneTest
{
	/// <summary>
	/// Set by Ads so a test can feed raw events to MobileCore and call ShowInterstitial on AdMob
	/// directly.
	/// </summary>
	GoogleMobileAdsDemoScript admob;
	MobilecoreExample mobileCore;

	void Ads()
	{
		GameObject a = Go("AdMob");
		// These unit ids appear in the failure messages the first test expects in the log.
		admob = Add<GoogleMobileAdsDemoScript>(a, s => { s._adUnitIdBaner = "banner-unit"; s._adUnitIdInterstitial = "inter-unit"; });
		mobileCore = Add<MobilecoreExample>(Go("MobileCore"));
	}

	GameObject Fader()
	{
		// Finds the fade object by name. Its presence means a fade has started, and its absence
		// means one has finished or none began.
		return GameObject.Find("AutoFade");
	}

	[Fact]
	public void AdsRequestedAtStartAndStickeeShownOrHidden()
	{
		Ads();
		// With no ad to load, both requests made at start fail and log with their unit ids.
		Assert.Contains("HandleFailedToReceiveAd event received with message: No ad could be loaded for ad unit 'banner-unit'", log.ToString());
		Assert.Contains("HandleInterstitialFailedToLoad event received with message: No ad could be loaded for ad unit 'inter-unit'", log.ToString());
		Add<ShowMobileCore>(Go("beforeReady"));
		// Until MobileCore reports the stickee unit ready, a new ShowMobileCore cannot show it.
		Assert.False(mobileCore.StickeeShowing());

		// Events arrive as one pipe-separated string. After READY, each new ShowMobileCore shows
		// or hides the stickee according to isMobileCoreAllow.
		mobileCore.OnRawEvent("ad_unit_stickeez|AD_UNIT_READY|DEFAULT");
		Add<ShowMobileCore>(Go("menu"));
		Assert.True(mobileCore.StickeeShowing());
		GameObject game = Go("game");
		Add<ShowMobileCore>(game, s => s.isMobileCoreAllow = false);
		Assert.False(mobileCore.StickeeShowing());

		// Both ad objects survive loading another level.
		Application.LoadLevel(2);
		Assert.NotNull(GameObject.Find("AdMob"));
		Assert.NotNull(GameObject.Find("MobileCore"));
	}

	[Fact]
	public void InterstitialFallsBackToMobileCoreAndBackKeyClosesIt()
	{
		Ads();
		GameObject rate = Go("rate");
		Add<EscapeScript>(Go("escape"), e => e.rateUs = rate);
		Add<switchLevel>(Go("menuBtn", 0, 0, null, true), s => { s.isAdMain = true; s.level = 2; });
		Engine.Frame();
		Touch(TouchPhase.Began, 0, 0);
		// AdMob is tried first and is not ready, so isDialogue is raised. On the next frame
		// MobileCore is tried, is not ready either, and isDialogue falls back.
		Assert.Contains("Interstitial is not ready yet.", log.ToString());
		Assert.True(AppController.isDialogue);
		Engine.Frame();
		Assert.Contains("INTERSTITIAL_NOT_READY", log.ToString());
		Assert.False(AppController.isDialogue);

		// A successful init makes MobileCore request a load. Once it is READY, ShowInterstitial
		// goes through MobileCore and raises isDialogue.
		mobileCore.OnRawEvent("ad_unit_interstitial|AD_UNIT_INIT_SUCCEEDED");
		Assert.Contains("load requested for ad_unit_interstitial", log.ToString());
		mobileCore.OnRawEvent("ad_unit_interstitial|AD_UNIT_READY");
		admob.ShowInterstitial();
		Assert.True(AppController.isDialogue);
		// While the interstitial is up, the back key closes it rather than opening the rate
		// dialog. Only a later press opens rate.
		Back();
		Assert.False(rate.activeSelf);
		Engine.Frame();
		Assert.Contains("INTERSTITIAL_BACK", log.ToString());
		Assert.False(AppController.isDialogue);
		Back();
		Assert.True(rate.activeSelf);
	}

	[Fact]
	public void PlayButtonClicksAndLoadsItsLevelOnRelease()
	{
		GameObject play = Go("play", 0, 0, null, true);
		Add<playScene>(play, p => p.level = 1);
		// Set so the test can check that loading through the play button clears it.
		AppController.isneklace = true;
		// Pressing only plays the click, and the level changes after release plus one frame.
		Touch(TouchPhase.Began, 0, 0);
		Assert.True(play.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Application.loadedLevel);
		Touch(TouchPhase.Ended, 0, 0);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(AppController.isneklace);
	}

	[Fact]
	public void LevelButtonResetsFlagsShowsTheTimedAdAndFadesToItsLevel()
	{
		Ads();
		// color is the fade colour, white here.
		Add<switchLevel>(Go("levelBtn", 0, 0, null, true), s => { s.isAd = true; s.level = 3; s.color = new Color(1, 1, 1); });
		AppController.allFishItemchk[2] = 1;
		// 45 seconds on AdTimer reaches the point at which the level button tries an interstitial.
		Wait(45);
		Tap(0, 0);
		// The tap zeroes all five fish item checks, clears isFirstTime, restarts AdTimer and sets
		// isStaticChart.
		Assert.Equal(new int[5], AppController.allFishItemchk);
		Assert.False(AppController.isFirstTime);
		Assert.True(AppController.AdTimer < 1);
		Assert.True(AppController.isStaticChart);
		Assert.Contains("INTERSTITIAL_NOT_READY", log.ToString());
		Wait(0.5f);
		// Half a second in, the fade is part way, with alpha between 0.3 and 0.8. The level loads
		// by 1.1 seconds and the fade object is gone by 2.2 seconds.
		float alpha = Fader().GetComponent<AutoFade>().currentColor.a;
		Assert.InRange(alpha, 0.3f, 0.8f);
		Wait(0.6f);
		Assert.Equal(3, Application.loadedLevel);
		Wait(1.1f);
		Assert.Null(Fader());
		Assert.NotNull(GameObject.Find("AdMob"));
	}

	[Fact]
	public void LevelButtonShowsNoAdBeforeFortyFiveSecondsAndIgnoresTapsUnderADialog()
	{
		Add<switchLevel>(Go("levelBtn", 0, 0, null, true), s => { s.isAd = true; s.level = 3; });
		// 44 is one second short of the ad threshold.
		AppController.AdTimer = 44;
		// While this flag is set the level button ignores taps, so no fade starts.
		SimpleEscape.dialogeActivated = true;
		Engine.Frame();
		Tap(0, 0);
		Assert.Null(Fader());
		SimpleEscape.dialogeActivated = false;
		Tap(0, 0);
		// Without the timed ad isStaticChart stays false, yet the fade still starts.
		Assert.False(AppController.isStaticChart);
		Assert.NotNull(Fader());
	}

	[Fact]
	public void ExitQuitsChangesLevelOrClosesItsDialog()
	{
		// The buttons are quit at x 0, a close button inside dialog at x 2, and a level-5 button
		// at x 4.
		Add<exit>(Go("quit", 0, 0, null, true), e => e.isQuit = true);
		GameObject dialog = On(Go("dialog"));
		Add<exit>(Go("close", 2, 0, dialog, true));
		Add<exit>(Go("leave", 4, 0, null, true), e => { e.levelQuit = true; e.levelNo = 5; });
		SimpleEscape.dialogeActivated = true;
		Engine.Frame();
		// Closing hides the parent dialog, clears dialogeActivated and must not request a quit.
		Tap(2, 0);
		Assert.False(dialog.activeSelf);
		Assert.False(SimpleEscape.dialogeActivated);
		Assert.False(Engine.QuitRequested);
		Tap(0, 0);
		Assert.True(Engine.QuitRequested);
		// This button acts on the Began touch without waiting for release.
		Touch(TouchPhase.Began, 4, 0);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void FishAtFullScaleSwapsLipsSendsTheFishAndFades()
	{
		GameObject fish = On(Go("fish"));
		GameObject lips = On(Go("lips"));
		Sprite happy = Spr(2, 2);
		GameObject grower = Go("grower");
		Add<autoSwitchLevel>(grower, a => { a.fish = fish; a.fishLips = lips; a.fishModeSprite = happy; a.level = 4; });
		// At half scale the lips stay unchanged for three frames, while reaching scale one swaps
		// them in a single frame.
		grower.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Engine.Frames(3);
		Assert.NotSame(happy, lips.GetComponent<SpriteRenderer>().sprite);
		grower.transform.localScale = Vector3.one;
		Engine.Frame();
		Assert.Same(happy, lips.GetComponent<SpriteRenderer>().sprite);
		Wait(1);
		// goFish is set one second after the swap, and level 4 loads 3.5 seconds later.
		Assert.True(fish.GetComponent<Animator>().GetBool("goFish"));
		Wait(3.5f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void SelectionDialogMustCloseBeforeGoingToLevelTwo()
	{
		GameObject dialog = Go("selectionDialog");
		GameObject bar = Go("repairBar");
		// dialog starts inactive, so selectionDialogOpning must open it within the first frame.
		Add<selectionDialogOpning>(Go("next", 0, 0, null, true), s => { s.selectionDialog = dialog; s.RepairBar = bar; });
		Add<crossingDialog>(Go("cross", 3, 0, dialog, true), c => { c.Dialog = dialog; c.bar = bar; });
		Engine.Frame();
		Assert.True(dialog.activeSelf);
		// While the selection dialog is open, the next button starts no fade.
		Tap(0, 0);
		Assert.Null(Fader());
		// The cross closes the dialog and shows the repair bar. After that the next button fades
		// to level 2 within 1.1 seconds.
		Tap(3, 0);
		Assert.False(dialog.activeSelf);
		Assert.True(bar.activeSelf);
		Tap(0, 0);
		Wait(1.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	void Back()
	{
		// A key-up followed by one frame, so EscapeScript sees the release during that frame's
		// update.
		Engine.GiveKeyUp(KeyCode.Escape);
		Engine.Frame();
	}

	[Fact]
	public void BackKeyOpensThenTriggersTheRateDialog()
	{
		GameObject rate = Go("rate");
		GameObject quit = Go("quit");
		Add<EscapeScript>(Go("escape"), e => { e.rateUs = rate; e.quitDialog = quit; });
		// The first press opens rate without setting on, and the second sets on. The quit dialog
		// stays hidden throughout.
		Back();
		Assert.True(rate.activeSelf);
		Assert.False(rate.GetComponent<Animator>().GetBool("on"));
		Back();
		Assert.True(rate.GetComponent<Animator>().GetBool("on"));
		Assert.False(quit.activeSelf);
	}

	[Fact]
	public void BackKeyQuitDialogWaitsForDialogsAndItsButtonsCancelOrQuit()
	{
		// RateUs 1 keeps the rate dialog out of the way, so the back key goes to the quit dialog.
		PlayerPrefs.SetInt("RateUs", 1);
		GameObject quit = Go("quit");
		Add<btnCancelMainMenu>(Go("cancel", 2, 0, quit, true), b => b.quitDialog = quit);
		Add<mainMenueBtnQuit>(Go("yes", -2, 0, quit, true));
		Add<EscapeScript>(Go("escape"), e => e.quitDialog = quit);
		// While isDialogue is set, the back key leaves the quit dialog shut.
		AppController.isDialogue = true;
		Back();
		Assert.False(quit.activeSelf);
		AppController.isDialogue = false;
		Back();
		Assert.True(quit.activeSelf);
		// Cancel hides the quit dialog and clears isRatus. Reopening with back and pressing yes
		// requests a quit.
		Tap(2, 0);
		Assert.False(quit.activeSelf);
		Assert.False(EscapeScript.isRatus);
		Back();
		Tap(-2, 0);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void BackKeyOutsideTheMenuClearsFishChecksAndFadesToNextLevel()
	{
		// Outside the menu the back key clears the fish checks and fades to nextLevel.
		Add<EscapeScript>(Go("escape"), e => e.nextLevel = 3);
		AppController.allFishItemchk[0] = 1;
		Back();
		Assert.Equal(0, AppController.allFishItemchk[0]);
		Wait(1.1f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SoundToggleMusicRemovalClipsAndMindGameMusic()
	{
		Sprite on = Spr(2, 2), off = Spr(3, 3);
		GameObject button = Go("sound", 0, 0, null, true);
		Add<sound>(button, s => { s.onSprite = on; s.offSprite = off; });
		Engine.Frame();
		AudioSource playClick = Add<playScene>(Go("play", 3, 0, null, true)).GetComponent<AudioSource>();
		// Each tap flips isSound and the button's sprite, and the play click only sounds while
		// isSound is on.
		Tap(0, 0);
		Assert.False(AppController.isSound);
		Assert.Same(off, button.GetComponent<SpriteRenderer>().sprite);
		Touch(TouchPhase.Began, 3, 0);
		Assert.False(playClick.isPlaying);
		Tap(0, 0);
		Assert.True(AppController.isSound);
		Assert.Same(on, button.GetComponent<SpriteRenderer>().sprite);
		Touch(TouchPhase.Began, 3, 0);
		Assert.True(playClick.isPlaying);

		AudioClip click = new AudioClip(), song = new AudioClip();
		GameObject handler = Go("soundHandler");
		// The static calls drive this AudioSource. Clip 1 plays looped and stopSound halts it;
		// SoundPollInitCall resets to clip 0 without looping.
		Add<soundHandLer>(handler, h => h.sound = new[] { click, song });
		Engine.Frame();
		soundHandLer.playClip(1);
		AudioSource source = handler.GetComponent<AudioSource>();
		Assert.Same(song, source.clip);
		Assert.True(source.loop && source.isPlaying);
		soundHandLer.stopSound();
		Assert.False(source.isPlaying);
		Utility.SoundPollInitCall();
		Assert.Same(click, source.clip);
		Assert.False(source.loop);

		// Found by the name GamePlayM. mermaidMind pauses this music while active and resumes it
		// when disabled.
		GameObject music = On(Go("GamePlayM"));
		music.GetComponent<AudioSource>().Play();
		GameObject mind = Go("mind");
		Add<mermaidMind>(mind, m => { m.mermaids = new[] { Go("m") }; m.items = new[] { Go("i") }; m.tickBtn = Go("tick"); });
		Engine.Frame();
		Assert.False(music.GetComponent<AudioSource>().isPlaying);
		mind.SetActive(false);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);

		// With AudioBegin set, adding the menu Audio removes GamePlayM and clears the flag.
		SoundInit.AudioBegin = true;
		Add<Audio>(Go("menuAudio"));
		Assert.Null(GameObject.Find("GamePlayM"));
		Assert.False(SoundInit.AudioBegin);
	}

	[Fact]
	public void FinishedTaskListUnlocksItsLevelAndShowsNextButton()
	{
		GameObject next = On(Go("next"));
		Add<AllTask>(Go("tasks"), t => t.nextLevel = next);
		AllTask.mamaCareTask[0] = true;
		Engine.Frame();
		Assert.False(next.activeSelf);
		// With all four tasks done, the next button shows and Level2 is saved as 1, while Level3
		// stays 0.
		AllTask.mamaCareTask = new[] { true, true, true, true };
		Engine.Frame();
		Assert.True(next.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level3"));
	}

	[Fact]
	public void HintPointsAtFirstUndoneUnskippedTaskUntilAllAreDone()
	{
		GameObject scene = Go("scene");
		unlockScene tasks = Add<unlockScene>(scene, u => u.IsWorkDone = new bool[3]);
		GameObject hand = Go("hand");
		GameObject hint = Go("hint");
		Add<showHint>(hint, h => {
			// The hint skips task 0 and waits timeDelay seconds before showing the hand. position
			// holds one point per task.
			h.Hand = hand; h.unlcScene = scene; h.timeDelay = 1; h.SkipIndex.Add(0);
			h.position = new[] { new Vector2(1, 1), new Vector2(2, 2), new Vector2(3, 3) };
		});
		// With task 1 done and task 0 skipped, the first task left is 2, so the hint moves to
		// position[2], (3, 3).
		tasks.UpdateStatus(1);
		Wait(1);
		Assert.True(hand.activeSelf);
		Assert.Equal(new Vector3(3, 3, 0), hint.transform.position);
		Touch(TouchPhase.Began, 5, 0);
		Assert.False(hand.activeSelf);

		// Once every task is done, Iscomplete is set and the hand does not return.
		tasks.UpdateStatus(0);
		tasks.UpdateStatus(2);
		Wait(1);
		Assert.True(showHint.Iscomplete);
		Wait(2);
		Assert.False(hand.activeSelf);
	}

	[Fact]
	public void TapEffectAndCelebration()
	{
		GameObject[] particles = Effects();
		GameObject cheer = GameObject.Find("cheer");
		Assert.Null(cheer);
		// One particle appears at the given point, and all are off again after 0.6 seconds.
		ShowParticles.ClickCall(new Vector3(2, 3, 0));
		GameObject shown = System.Array.Find(particles, p => p.activeSelf);
		Assert.Equal(new Vector3(2, 3, 0), shown.transform.position);
		Wait(0.6f);
		Assert.DoesNotContain(particles, p => p.activeSelf);

		ShowParticles.Celebration();
		Assert.True(particles[8].activeSelf);
		// Read by name; "end" steps it from (1, 0, 0) to (2, 0, 0) and starts its animator.
		Transform cheerAt = Static<Transform>(typeof(trigerAnim), "_transform");
		Assert.Equal(new Vector3(1, 0, 0), cheerAt.position);
		cheerAt.gameObject.SendMessage("end");
		Assert.Equal(new Vector3(2, 0, 0), cheerAt.position);
		Assert.True(cheerAt.GetComponent<Animator>().GetBool("start"));
	}

	[Fact]
	public void ParticleMaterialsAndRandomSprites()
	{
		Material a = new Material(), b = new Material();
		GameObject parent = Go("fleeks");
		parent.AddComponent<ParticleSystem>();
		// The layer and order go to the renderer, and the material switches among fleeks every
		// changeTiming seconds.
		Add<parentParticles>(parent, p => { p.sortingLayerName = "Top"; p.sortOrder = 5; p.fleeks = new[] { a, b }; p.changeTiming = 0.1f; });
		GameObject sub = Go("subFleeks");
		sub.AddComponent<ParticleSystem>();
		Add<subParticles>(sub, p => { p.sortingLayerName = "Top"; p.sortOrder = 6; p.fleeks = new[] { b }; p.changeTiming = 0.1f; });
		Engine.Frame();
		Renderer r = parent.GetComponent<Renderer>();
		Assert.Equal("Top", r.sortingLayerName);
		Assert.Equal(5, r.sortingOrder);
		Assert.Equal(6, sub.GetComponent<Renderer>().sortingOrder);
		Assert.Same(b, sub.GetComponent<Renderer>().material);
		bool sawA = false, sawB = false;
		// The material is picked at random, so forty samples six frames apart only check that both
		// appear.
		for (int i = 0; i < 40; i++) {
			Engine.Frames(6);
			sawA |= r.material == a;
			sawB |= r.material == b;
		}
		Assert.True(sawA && sawB);

		Sprite[] faces = { Spr(1, 1), Spr(2, 2) };
		GameObject mouth = Go("mouth");
		Add<changeMouthSprite>(mouth, m => m.allExpressions = faces);
		GameObject number = Go("number");
		Add<numbersAnim>(number, n => n.number = faces);
		Engine.Frame();
		// The mouth picks from faces on its own over time, and the number picks on the animEnd
		// message.
		Wait(5);
		Assert.Contains(mouth.GetComponent<SpriteRenderer>().sprite, faces);
		number.SendMessage("animEnd");
		Assert.Contains(number.GetComponent<SpriteRenderer>().sprite, faces);
	}

	[Fact]
	public void MovementsSlidesAndSwaps()
	{
		GameObject deep = On(Go("deep"));
		deep.transform.position = new Vector3(0, 0, 1);
		GameObject mover = Go("mover", 0, 0, deep);
		Add<autoMovement>(mover, m => { m.destinationPosition = new Vector3(4, 0, 0); m.incrementValue = 0.25f; m.destinationScale = new Vector3(2, 2, 1); m.startingScale = Vector3.one; });
		Engine.Frames(5);
		// The mover reaches its destination with local z -1 after five frames, its
		// destinationScale a frame later, and its start x five frames after that.
		Assert.Equal(new Vector3(4, 0, -1), mover.transform.localPosition);
		Engine.Frame();
		Assert.Equal(new Vector3(2, 2, 1), mover.transform.localScale);
		Engine.Frames(5);
		Assert.Equal(new Vector3(0, 0, -1), mover.transform.localPosition);

		GameObject slider = Go("slider");
		Add<startAnim>(slider, s => { s.startPosition = new Vector3(-5, 0, 0); s.endPosition = new Vector3(1, 1, 0); });
		// startAnim puts the object at startPosition as soon as it is added, reaches endPosition
		// within 22 frames and goes back to startPosition when disabled.
		Assert.Equal(new Vector3(-5, 0, 0), slider.transform.position);
		Engine.Frames(22);
		Assert.Equal(new Vector3(1, 1, 0), slider.transform.position);
		slider.SetActive(false);
		Assert.Equal(new Vector3(-5, 0, 0), slider.transform.position);

		GameObject next = Go("next");
		GameObject intro = On(Go("intro", 0, 0, null, true));
		Add<StartScene>(intro, s => { s.nextObj = next; s.thisObj = intro; });
		Engine.Frame();
		Tap(0, 0);
		Assert.True(next.activeSelf);
		Assert.False(intro.activeSelf);
	}

	[Fact]
	public void AnimationEventsAndClearButtons()
	{
		GameObject item = On(Go("item"));
		item.tag = "mainItem";
		// The button destroys the object tagged mainItem, and a destroyed GameObject converts to
		// false.
		Add<Destroy>(Go("clear", 0, 0, null, true));
		Engine.Frame();
		Tap(0, 0);
		Assert.False(item);

		GameObject box = On(Go("box"));
		GameObject child = On(Go("child", 0, 0, box));
		Add<destroyChilds>(box);
		// Fun is an animation event. destroyChilds hides the box with its child, and
		// destroyDamagePart hides the germ.
		box.SendMessage("Fun");
		Assert.False(box.activeSelf || child.activeSelf);

		GameObject germ = On(Go("germ"));
		Add<destroyDamagePart>(germ);
		germ.SendMessage("Fun");
		Assert.False(germ.activeSelf);

		GameObject nextScene = Go("next"), home = Go("home");
		GameObject scene = On(Go("scene4"));
		Add<fourthScnarioAnimFunc>(scene, f => { f.nextObject = nextScene; f.myObject = scene; });
		Add<secndScnario>(scene, s => s.homeBtn = home);
		scene.GetComponent<AudioSource>().Play();
		AppController.isMusic = false;
		// With isMusic off, MusicPlay stops audio that is already playing.
		scene.SendMessage("MusicPlay");
		Assert.False(scene.GetComponent<AudioSource>().isPlaying);
		scene.SendMessage("AppearHomeBtn");
		Assert.True(home.activeSelf);
		scene.SendMessage("NextAnimFuncActive");
		Assert.True(nextScene.activeSelf);
		Assert.False(scene.activeSelf);

		Add<thirdscnriorightBtn>(Go("right", 0, 0, null, true));
		Engine.Frame();
		Tap(0, 0);
		// RightClick is a static, read by name.
		Assert.True(Static<bool>(typeof(thirdscnriorightBtn), "RightClick"));
	}

	[Fact]
	public void VerticalDragsBecomeSwipesUntilTheFingerLifts()
	{
		Gestures gestures = Add<Gestures>(Go("gestures"));
		Engine.Frame();
		// In screen pixels, a 30-pixel rise records nothing and the 70-pixel rise records Up. The
		// later fall adds one Down.
		ScreenTouch(TouchPhase.Began, 100, 100);
		ScreenTouch(TouchPhase.Moved, 100, 130);
		Assert.Empty(gestures.movements);
		ScreenTouch(TouchPhase.Moved, 100, 170);
		ScreenTouch(TouchPhase.Moved, 300, 100);
		ScreenTouch(TouchPhase.Moved, 300, 50);
		Assert.Equal(new[] { Gestures.Movement.Up, Gestures.Movement.Down }, gestures.movements);
		Assert.True(Gestures.ups && Gestures.downs);
		// Lifting the finger empties the list.
		ScreenTouch(TouchPhase.Ended, 300, 50);
		Assert.Empty(gestures.movements);
	}
}

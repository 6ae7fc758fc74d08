/*
 * The host's part, which the engine plays in the game: builds the opening screen from the game's
 * own classes as its scene would, then plays it with a player's taps and keys, printing the engine
 * log and what each step changed. Nothing is drawn: the engine here is the stand-in in stubs/.
 */
using System;
using UnityEngine;

static class Program
{
	static GameObject rateDialog, quitDialog, soundButton, playButton;

	// Builds an inactive object, lets the caller add and set its scripts, then activates it.
	static GameObject Build(string name, float x, Action<GameObject> setUp)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(x, 0, 0);
		setUp(go);
		go.SetActive(true);
		return go;
	}

	static Sprite Blank(string name)
	{
		return Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f), 100);
	}

	static void Main()
	{
		Engine.Reset();
		Engine.LevelLoader = level => Console.WriteLine("(the host would now build level " + level + ")");
		Build("Main Camera", 0, go => { go.tag = "MainCamera"; go.AddComponent<Camera>(); });
		Build("AdMob", 0, go => {
			GoogleMobileAdsDemoScript ads = go.AddComponent<GoogleMobileAdsDemoScript>();
			ads._adUnitIdBaner = "banner-unit";
			ads._adUnitIdInterstitial = "interstitial-unit";
		});
		Build("MobileCore", 0, go => go.AddComponent<MobilecoreExample>());
		rateDialog = Build("RateDialog", 0, go => go.AddComponent<Animator>());
		quitDialog = Build("QuitDialog", 0, go => go.AddComponent<Animator>());
		rateDialog.SetActive(false);
		quitDialog.SetActive(false);
		Build("Escape", 0, go => {
			EscapeScript escape = go.AddComponent<EscapeScript>();
			escape.rateUs = rateDialog;
			escape.quitDialog = quitDialog;
		});
		soundButton = Build("SoundButton", -3, go => {
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>();
			sound toggle = go.AddComponent<sound>();
			toggle.onSprite = Blank("sound on");
			toggle.offSprite = Blank("sound off");
		});
		playButton = Build("PlayButton", 2, go => {
			go.AddComponent<AudioSource>();
			go.AddComponent<BoxCollider2D>();
			go.AddComponent<playScene>().level = 1;
		});
		Engine.Frame();
		Report("opening screen built");

		Touch(TouchPhase.Began, soundButton);
		Touch(TouchPhase.Ended, soundButton);
		Report("tap on the sound button");
		Back();
		Report("back key");
		Back();
		Report("back key again");
		Touch(TouchPhase.Began, playButton);
		Report("press on the play button");
		Touch(TouchPhase.Ended, playButton);
		Engine.Frame();
		Report("release of the play button");
	}

	static void Touch(TouchPhase phase, GameObject button)
	{
		Engine.GiveTouch(phase, Camera.main.WorldToScreenPoint(button.transform.position));
		Engine.Frame();
	}

	static void Back()
	{
		Engine.GiveKeyUp(KeyCode.Escape);
		Engine.Frame();
	}

	static void Report(string step)
	{
		Console.WriteLine("== " + step + ": sound " + (AppController.isSound ? "on" : "off")
			+ (soundButton ? " (" + soundButton.GetComponent<SpriteRenderer>().sprite.name + ")" : "")
			+ "; rate dialog " + State(rateDialog) + "; quit dialog " + State(quitDialog)
			+ "; play click " + (playButton && playButton.GetComponent<AudioSource>().isPlaying ? "playing" : "silent")
			+ "; level " + Application.loadedLevel);
	}

	static string State(GameObject dialog)
	{
		if (!dialog) {
			return "unloaded";
		}
		return (dialog.activeSelf ? "open" : "closed") + (dialog.GetComponent<Animator>().GetBool("on") ? ", trigger on" : "");
	}
}

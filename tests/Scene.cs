// Builds objects as a scene would and plays a player's touches through the engine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected StringWriter log = new StringWriter();

	// The game's static fields as they start, restored before each test.
	static readonly List<(FieldInfo, object)> statics = new List<(FieldInfo, object)>();

	static SceneTest()
	{
		foreach (Type t in typeof(AppController).Assembly.GetTypes()) {
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters) {
					statics.Add((f, f.GetValue(null)));
				}
			}
		}
	}

	protected SceneTest()
	{
		Engine.Reset();
		UnityEngine.Random.InitState(7);
		Console.SetOut(log);
		foreach ((FieldInfo field, object value) in statics) {
			field.SetValue(null, value is Array a ? a.Clone() : value is ICollection c ? Activator.CreateInstance(value.GetType(), c) : value);
		}
		GameObject cam = Go("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		Add<Camera>(cam);
	}

	// An inactive object with a sprite renderer, an audio source and an animator, and a 1x1 box
	// collider when asked.
	protected static GameObject Go(string name, float x = 0, float y = 0, GameObject parent = null, bool box = false)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>().sprite = Spr(4, 4);
		go.AddComponent<AudioSource>();
		go.AddComponent<Animator>();
		if (box) {
			go.AddComponent<BoxCollider2D>();
		}
		return go;
	}

	protected static GameObject On(GameObject go)
	{
		go.SetActive(true);
		return go;
	}

	// Adds a script to an inactive object, sets its fields, then activates the object unless told not to.
	protected static T Add<T>(GameObject go, Action<T> set = null, bool activate = true) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		go.SetActive(activate);
		return c;
	}

	protected static Sprite Spr(int w, int h, float alpha = 1f)
	{
		Texture2D t = new Texture2D(w, h) { name = "t" + w };
		Color[] c = new Color[w * h];
		Array.Fill(c, new Color(1, 0, 0, alpha));
		t.SetPixels(c);
		return Sprite.Create(t, new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f), 100);
	}

	protected static Vector2 ScreenAt(float x, float y)
	{
		return Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
	}

	// One frame with a touch at a screen point.
	protected static void ScreenTouch(TouchPhase phase, float x, float y)
	{
		Engine.GiveTouch(phase, new Vector2(x, y));
		Engine.Frame();
	}

	// One frame with a touch at a world point.
	protected static void Touch(TouchPhase phase, float x, float y)
	{
		Vector2 at = ScreenAt(x, y);
		ScreenTouch(phase, at.x, at.y);
	}

	protected static void Tap(float x, float y)
	{
		Touch(TouchPhase.Began, x, y);
		Touch(TouchPhase.Ended, x, y);
	}

	// Begins a touch at the first point and moves it through the others, five frames a leg.
	protected static void Drag(params float[] xy)
	{
		Touch(TouchPhase.Began, xy[0], xy[1]);
		for (int p = 2; p < xy.Length; p += 2) {
			for (int i = 1; i <= 5; i++) {
				Touch(TouchPhase.Moved, xy[p - 2] + (xy[p] - xy[p - 2]) * i / 5, xy[p - 1] + (xy[p + 1] - xy[p - 1]) * i / 5);
			}
		}
	}

	protected static void Hold(float x, float y, int frames)
	{
		for (int i = 0; i < frames; i++) {
			Touch(TouchPhase.Moved, x, y);
		}
	}

	protected static void Wait(float seconds)
	{
		Engine.Frames((int)Math.Ceiling(seconds * 60) + 1);
	}

	// The effects that Celebration and ClickCall need: nine particles and a cheer.
	protected static GameObject[] Effects()
	{
		GameObject[] particles = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			particles[i] = Go("particle" + i);
		}
		Add<ShowParticles>(Go("particles"), p => p.particles = particles);
		Add<trigerAnim>(Go("cheer"), c => c.position = new System.Collections.Generic.List<Vector3> { new Vector3(1, 0, 0), new Vector3(2, 0, 0) });
		Engine.Frame();
		return particles;
	}

	protected static T Static<T>(Type type, string field)
	{
		return (T)type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
	}
}

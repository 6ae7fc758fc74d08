// Choosing, building, colouring and painting the jewellery.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JewelleryTests : SceneTest
{
	/// <summary>
	/// Every painting gets Blue and Green as its colour list, so a colour button with index 1
	/// paints Green. Blue also fills each brush and each boundary.
	/// </summary>
	static readonly Color Blue = new Color(0, 0, 1), Green = new Color(0, 1, 0);

	/// <summary>
	/// Fills a w by h texture one pixel at a time from paint(x, y), with x as column and y as row.
	/// It then wraps the whole texture in a sprite pivoted at its centre at 100 pixels per unit, so
	/// a 100-pixel picture is one unit wide.
	/// </summary>
	static Sprite Pic(int w, int h, Func<int, int, Color> paint)
	{
		Texture2D t = new Texture2D(w, h) { name = "pic" };
		for (int y = 0; y < h; y++) {
			for (int x = 0; x < w; x++) {
				t.SetPixel(x, y, paint(x, y));
			}
		}
		return Sprite.Create(t, new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f), 100);
	}

	static Texture2D Brush()
	{
		// The brush is a solid 10x10 square, and only its texture is kept. A touch centred on
		// pixel 50 covers about pixels 45 to 54, so pixel 50 changes while pixels 40 and 60 stay
		// as they were.
		return Pic(10, 10, (x, y) => Blue).texture;
	}

	static Color Pixel(GameObject go, int x, int y)
	{
		// Reads through the renderer's sprite at the moment of the call, so it sees whichever
		// texture the component under test has put there by then.
		return go.GetComponent<SpriteRenderer>().sprite.texture.GetPixel(x, y);
	}

	// A 100x100 picture at x whose 100 pixels span 100 screen pixels around its centre, under a
	// holder one unit to its right.
	static GameObject Picture(string name, float x, Func<int, int, Color> paint)
	{
		GameObject picture = Go(name, x, 0, On(Go("holder", x + 1, 0)), true);
		picture.GetComponent<SpriteRenderer>().sprite = Pic(100, 100, paint);
		// The 2x2 collider is twice the width of the one-unit picture, so it spans about 200
		// screen pixels around the centre. A touch at screen x 400 still falls outside it.
		picture.GetComponent<Collider2D>().size = new Vector2(2, 2);
		return picture;
	}

	/// <summary>
	/// Puts newColoring on a solid red 100x100 picture, with the 10x10 brush as both brush and
	/// rubber, a solid blue 100x100 boundary, and Blue and Green to choose from. action decides
	/// whether strokes reveal the picture or wipe it.
	/// </summary>
	static newColoring Painting(string name, float x, newColoring.ACTION action)
	{
		GameObject boundary = Go("boundary");
		boundary.GetComponent<SpriteRenderer>().sprite = Pic(100, 100, (px, py) => Blue);
		return Add<newColoring>(Picture(name, x, (px, py) => new Color(1, 0, 0)), n => {
			n.brushTexture = Brush(); n.RubberTexture = Brush(); n.boundary = boundary; n.action = action; n.colorValue = new[] { Blue, Green };
		});
	}

	[Fact]
	public void ChosenCrownSetsReferenceMovesGemSlotsAndClosesTheDialog()
	{
		Effects();
		GameObject reference = On(Go("reference")), dialog = On(Go("dialog")), bar = Go("bar");
		AllGemPositionsWithTheirItems[] slots = new AllGemPositionsWithTheirItems[2];
		for (int i = 0; i < 2; i++) {
			// Each slot holds three positions, and choosing crown 2 is expected to move slot 1 to
			// GemPositions[2], (2, 2, 0).
			slots[i] = Add<AllGemPositionsWithTheirItems>(Go("slot" + i), s => s.GemPositions = new[] { Vector3.zero, new Vector3(1, 1, 0), new Vector3(2, 2, 0) });
		}
		GameObject[] crowns = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// The lambda captures number, a fresh variable on each pass, not i, which is one
			// variable shared by every pass of a for loop.
			int number = i;
			// Crowns sit at x -3, 0 and 3 on y -3, so Tap(3, -3) lands on crown 2, the only
			// customise crown.
			crowns[i] = Go("crown" + i, i * 3 - 3, -3, null, true);
			Add<itemSelection>(crowns[i], c => { c.RefrenceObject = reference; c.SubItemNumber = number; c.Dialog = dialog; c.bar = bar; c.gems = slots; c.isCutomize = number == 2; });
		}
		Engine.Frame();
		// Before any tap, crown 0 carries the 0.3 scale. After the tap it is back at one and crown
		// 2 has 0.3, so that scale marks the current choice.
		Assert.Equal(new Vector3(0.3f, 0.3f, 1), crowns[0].transform.localScale);
		Tap(3, -3);
		Assert.Equal(2, AppController.crownSelected);
		Assert.True(itemSelection._isCoutomize);
		// The reference gets the very Sprite instance of the chosen crown.
		Assert.Same(crowns[2].GetComponent<SpriteRenderer>().sprite, reference.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(new Vector3(2, 2, 0), slots[1].transform.localPosition);
		Assert.Equal(Vector3.one, crowns[0].transform.localScale);
		Assert.Equal(new Vector3(0.3f, 0.3f, 1), crowns[2].transform.localScale);
		Assert.False(dialog.activeSelf || AppController._isDialogue);
		Assert.True(bar.activeSelf);
	}

	[Fact]
	public void MainGemGoesToItsPlaceComesBackAndTheLastTickKeepsTheNecklace()
	{
		// Index 8 of the returned particles is the one the final tick is expected to switch on.
		GameObject[] particles = Effects();
		// The crown is moved under this ForCheck object on the last tick and must outlive the
		// level load at the end.
		GameObject keeper = Go("ForCheck");
		Add<ForCheck>(keeper);
		GameObject gem = On(Go("gem", 1, 1)), gemBg = Go("gemBg"), bar1 = On(Go("bar1")), bar2 = Go("bar2");
		GameObject gemScroller = Go("gemScroller"), jewels = On(Go("jewels"));
		GameObject select = Go("select", -4, 0, null, true);
		select.AddComponent<EnableScroller>().allScrollersToDisable = new[] { jewels };
		select.GetComponent<EnableScroller>().allObjects = new EnableScroller[0];
		select.GetComponent<EnableScroller>().scrollerToEnable = gemScroller;
		// The main gem is expected to reach finalPos within 22 frames, with bar1 hidden and bar2
		// shown by then.
		Add<enablesBar>(select, e => { e.bar1 = bar1; e.bar2 = bar2; e.mainGem = gem; e.mainGemBg = gemBg; e.finalPos = Vector3.zero; });
		GameObject crown = On(Go("crown")), next = Go("nextScene"), home = On(Go("home"));
		GameObject tick = Go("tick", 4, 0, null, true);
		Add<tickBtnScript>(tick, t => {
			t.mainGemScroller = gemScroller; t.bar1 = bar1; t.mainGem = gem; t.MainJewleryScroller = jewels; t.talrorelScene = next; t.mainGemBg = gemBg; t.crown = crown; t.isNeclace = true; t.homeBtn = home;
		});
		Engine.Frame();
		Tap(-4, 0);
		Assert.True(AppController.isMainGemSelected && gemBg.activeSelf && gemScroller.activeSelf);
		Assert.False(jewels.activeSelf);
		Assert.Equal(1, gem.GetComponent<Animator>().GetInteger("size"));
		Engine.Frames(22);
		Assert.Equal(Vector3.zero, gem.transform.localPosition);
		Assert.False(bar1.activeSelf);
		Assert.True(bar2.activeSelf);

		// The first tick undoes the selection. The jewellery scroller comes back, gemBg gets
		// active 2, the gem returns to its start (1, 1, 0) and gemBg hides a second later.
		Tap(4, 0);
		Assert.False(AppController.isMainGemSelected || gemScroller.activeSelf);
		Assert.True(jewels.activeSelf);
		Assert.Equal(2, gemBg.GetComponent<Animator>().GetInteger("active"));
		Engine.Frames(22);
		Assert.Equal(new Vector3(1, 1, 0), gem.transform.localPosition);
		Wait(1);
		Assert.False(gemBg.activeSelf);

		// With no main gem selected, a tick finishes the necklace instead and hides the home
		// button and the tick itself.
		Tap(4, 0);
		Assert.Same(keeper.transform, crown.transform.parent);
		Assert.True(particles[8].activeSelf && AppController.isneklace && next.activeSelf);
		Assert.False(home.activeSelf || tick.activeSelf);
		Application.LoadLevel(5);
		// A GameObject converts to false once destroyed, so this checks that the crown survived
		// LoadLevel(5).
		Assert.True(crown);
	}

	[Fact]
	public void ShapeChangesItemMaskedPartsAndPaintAreaAndColoursChangeGems()
	{
		Effects();
		GameObject item = On(Go("item")), gem = On(Go("mainGem"));
		// The changer's index 1 picks shapes[1] and, through mainGemShapeSelected, designs[1].
		Sprite[] shapes = { Spr(5, 5), Spr(6, 6) }, designs = { Spr(1, 1), Spr(2, 2) };
		GameObject nail = On(Go("nail")), mask = Go("mask", 0, 0, nail);
		GameObject boundary = Go("boundary");
		Add<maskapplying>(mask, m => m.nug = boundary);
		Add<changeTransparemtShape>(Go("shape0", 0, 0, mask), c => c.allsprites = shapes);
		newColoring paint = Painting("shape1", 3, newColoring.ACTION.APPEAR);
		paint.gameObject.AddComponent<changeTransparemtShape>().allsprites = shapes;
		GameObject colorBtn = Go("colorBtn");
		colorBtn.AddComponent<Image>();
		changeColorMainGem colour = Add<changeColorMainGem>(colorBtn, c => { c.mainGem = gem; c.allDesigns = designs; });
		Sprite shape = Spr(7, 7);
		GameObject shapeBtn = Go("shapeBtn");
		shapeBtn.AddComponent<Image>().sprite = shape;
		changeItemColor changer = Add<changeItemColor>(shapeBtn, c => {
			// One change must update the sprite and collider of shape0 and the original texture
			// kept by the painting.
			c.item = item; c.index = 1; c.obj = new[] { GameObject.Find("shape0").GetComponent<changeTransparemtShape>(), paint.GetComponent<changeTransparemtShape>() }; c.allColors = new[] { colour };
		});
		Engine.Frame();
		Assert.True(AppController.isMasked);
		changer.ChangeColor();
		Assert.Equal(1, AppController.mainGemShapeSelected);
		Assert.Same(designs[1], colorBtn.GetComponent<Image>().sprite);
		Assert.Same(shape, item.GetComponent<SpriteRenderer>().sprite);
		GameObject shape0 = GameObject.Find("shape0");
		Assert.Same(shapes[1], shape0.GetComponent<SpriteRenderer>().sprite);
		// 0.06 units matches the 6-pixel width of shapes[1] at 100 pixels per unit.
		Assert.Equal(0.06f, shape0.GetComponent<Collider2D>().size.x, 4);
		// Changing the shape clears the mask: its pixels go transparent and isMasked drops back to
		// false.
		Assert.Equal(0f, Pixel(mask, 1, 1).a);
		Assert.False(AppController.isMasked);
		Assert.Same(shapes[1].texture, paint.originalSpriteTexture);

		colour.ChangeColor();
		Assert.Same(designs[1], gem.GetComponent<SpriteRenderer>().sprite);
		GameObject side = On(Go("sideGem")), stoneBtn = Go("stoneBtn");
		stoneBtn.AddComponent<Image>().sprite = shape;
		// changegens copies its button's image sprite onto each assistant gem.
		Add<changegens>(stoneBtn, c => c.assistantGem = new[] { side }).ChangeGem();
		Assert.Same(shape, side.GetComponent<SpriteRenderer>().sprite);
		// The stone is cloned under the main gem at the gem's position. "(Clone)" is the suffix
		// Unity's Instantiate adds to the name.
		Add<instantiateStoneOnGem>(Go("stone"), s => { s.stone = On(Go("stone")); s.mainGem = gem.transform; }).InstantiateStone();
		Assert.Equal("stone(Clone)", gem.transform.GetChild(0).name);
		Assert.Equal(gem.transform.position, gem.transform.GetChild(0).position);
	}

	[Fact]
	public void PatternIsClippedToTheItemOutline()
	{
		Effects();
		GameObject nail = On(Go("nail")), boundary = Go("boundary");
		// The boundary is transparent in columns 0 and 1 and opaque in columns 2 and 3.
		boundary.GetComponent<SpriteRenderer>().sprite = Pic(4, 4, (x, y) => new Color(1, 1, 1, x < 2 ? 0 : 1));
		GameObject pattern = Go("pattern", 0, 0, nail);
		Add<maskapplying>(pattern, m => { m.nug = boundary; m.nail = nail; }, false);
		GameObject button = Go("patternBtn");
		// Same 4x4 size as the boundary, so each pattern pixel is clipped by the boundary pixel at
		// the same x and y.
		button.AddComponent<Image>().sprite = Spr(4, 4);
		Add<changeTexture>(button, c => c.maskApply = pattern).ChangeTexture();
		Assert.True(pattern.activeSelf && AppController.isMasked);
		// (1, 2) lies in a transparent boundary column and is cut away, while (2, 2) and (3, 0)
		// lie in opaque columns.
		Assert.Equal(0f, Pixel(pattern, 1, 2).a);
		Assert.Equal(1f, Pixel(pattern, 2, 2).a);
		Assert.Equal(1f, Pixel(pattern, 3, 0).r);
	}

	[Fact]
	public void FingerPaintsTheChosenColourInTheBrushShapeAndTheRemoverClears()
	{
		Effects();
		GameObject other = On(Go("otherColour"));
		// indexNumber 1 picks Green, and otherColors are the buttons squeezed when this one is
		// chosen.
		changePaintColor green = Add<changePaintColor>(Go("green"), c => { c.indexNumber = 1; c.otherColors = new[] { other }; c.color = Go("mark"); });
		newColoring paint = Painting("picture", 0, newColoring.ACTION.APPEAR);
		Wait(1);
		// With APPEAR the picture starts fully transparent, and strokes make pixels visible in the
		// chosen colour.
		Assert.Equal(0f, Pixel(paint.gameObject, 50, 50).a);
		green.ChangeColor();
		Assert.Equal(new Vector3(1, 1.2f, 1), green.transform.localScale);
		Assert.Equal(new Vector3(0.8f, 1, 1), other.transform.localScale);
		// Screen (640, 360) lands on the picture's centre pixel (50, 50).
		ScreenTouch(TouchPhase.Began, 640, 360);
		ScreenTouch(TouchPhase.Ended, 640, 360);
		Assert.Equal(Green, Pixel(paint.gameObject, 50, 50));
		Assert.Equal(0f, Pixel(paint.gameObject, 40, 50).a);

		// In DRAG mode a stroke from screen x 600 to 680 on y 330 runs from about pixel 10 to 90
		// on row 20. Pixel 50 lies between the two touches, so the gap is filled.
		paint.workOn = newColoring.WORK_ON.DRAG;
		ScreenTouch(TouchPhase.Began, 600, 330);
		ScreenTouch(TouchPhase.Moved, 600, 330);
		ScreenTouch(TouchPhase.Moved, 680, 330);
		ScreenTouch(TouchPhase.Ended, 680, 330);
		Assert.Equal(Green, Pixel(paint.gameObject, 50, 20));
		// A finger that leaves the picture starts a new stroke where it comes back.
		ScreenTouch(TouchPhase.Began, 600, 395);
		ScreenTouch(TouchPhase.Moved, 600, 395);
		// At x 400 the finger is off the picture. Back at 680 it paints (90, 85) but not (50, 85),
		// which a line joined from 600 would have crossed.
		ScreenTouch(TouchPhase.Moved, 400, 395);
		ScreenTouch(TouchPhase.Moved, 680, 395);
		ScreenTouch(TouchPhase.Ended, 680, 395);
		Assert.Equal(Green, Pixel(paint.gameObject, 90, 85));
		Assert.Equal(0f, Pixel(paint.gameObject, 50, 85).a);

		// The remover erases under a tap back to transparent and leaves earlier strokes on row 20.
		paint.workOn = newColoring.WORK_ON.CLICK;
		Add<changePaintColor>(Go("remover"), c => { c.isRemover = true; c.otherColors = new[] { other }; c.color = Go("mark"); }).ChangeColor();
		ScreenTouch(TouchPhase.Began, 640, 360);
		ScreenTouch(TouchPhase.Ended, 640, 360);
		Assert.Equal(0f, Pixel(paint.gameObject, 50, 50).a);
		Assert.Equal(Green, Pixel(paint.gameObject, 50, 20));
		green.ChangeColor();
		// In CLICK mode a Began touch alone paints once green is chosen again.
		ScreenTouch(TouchPhase.Began, 640, 360);
		Assert.Equal(Green, Pixel(paint.gameObject, 50, 50));
	}

	[Fact]
	public void DisappearingPaintingIsWipedAwayUnderTheBrush()
	{
		newColoring wipe = Painting("wipe", 5, newColoring.ACTION.DISAPPEAR);
		Engine.Frame();
		Assert.Equal(1f, Pixel(wipe.gameObject, 50, 50).a);
		// Pixel 60 is outside the 10-pixel brush, so it stays opaque while pixel 50 is wiped.
		ScreenTouch(TouchPhase.Began, 1000, 360);
		Assert.Equal(0f, Pixel(wipe.gameObject, 50, 50).a);
		Assert.Equal(1f, Pixel(wipe.gameObject, 60, 50).a);
	}

	[Fact]
	public void ToolRevealsThePictureInsideItsOutline()
	{
		GameObject tool = On(Go("tool", -5, -4));
		// The left half is transparent and the right half opaque blue. APPEAR hides all of it
		// until the tool passes over.
		GameObject picture = Picture("picture", 0, (x, y) => new Color(0, 0, 1, x < 50 ? 0 : 1));
		Add<paintwithOtherObject>(picture, p => { p.brushTexture = Brush(); p.activator = tool; p.action = paintwithOtherObject.ACTION.APPEAR; p.workOn = paintwithOtherObject.WORK_ON.DRAG; });
		Engine.Frame();
		Assert.Equal(0f, Pixel(picture, 52, 50).a);
		tool.transform.position = Vector3.zero;
		Engine.Frame();
		Assert.Equal(Blue, Pixel(picture, 52, 50));
		// Pixel 47 stays hidden because its source alpha is 0, and pixel 60 because it lies
		// outside the brush.
		Assert.Equal(0f, Pixel(picture, 47, 50).a);
		Assert.Equal(0f, Pixel(picture, 60, 50).a);
		tool.transform.position = new Vector3(0.5f, 0, 0);
		Engine.Frame();
		// In DRAG mode the line from the previous point is filled, which covers pixel 70.
		Assert.Equal(Blue, Pixel(picture, 70, 50));
		// Off the picture and back at another point: a new stroke, not one joined to the old.
		tool.transform.position = new Vector3(-5, -4, 0);
		Engine.Frame();
		tool.transform.position = new Vector3(0.6f, 0.6f, 0);
		Engine.Frame();
		Assert.Equal(Blue, Pixel(picture, 93, 93));
		Assert.Equal(0f, Pixel(picture, 90, 70).a);
	}

	[Fact]
	public void PictureAppearsColumnByColumnThenTheNextText()
	{
		GameObject text = Go("text"), picture = Go("reveal");
		picture.GetComponent<SpriteRenderer>().sprite = Spr(10, 4);
		Add<leftrightpixel>(picture, l => { l.constIncrement = 5; l.PixelCount = 10; l.nextText = text; });
		Engine.Frame();
		// After one frame column 1 is shown but column 2 is not. The whole picture and the next
		// text appear within 0.2 seconds.
		Assert.Equal(1f, Pixel(picture, 1, 0).a);
		Assert.Equal(0f, Pixel(picture, 2, 3).a);
		Assert.False(text.activeSelf);
		Wait(0.2f);
		Assert.Equal(1f, Pixel(picture, 9, 3).a);
		Assert.True(text.activeSelf);
	}

	[Fact]
	public void TouchShowsTheWholePictureAtOnce()
	{
		GameObject text = Go("text"), picture = Go("reveal");
		picture.GetComponent<SpriteRenderer>().sprite = Spr(10, 4);
		Add<leftrightpixel>(picture, l => { l.constIncrement = 5; l.PixelCount = 10; l.nextText = text; });
		// A touch skips the reveal and shows every column at once.
		Touch(TouchPhase.Began, 3, 3);
		Assert.Equal(1f, Pixel(picture, 9, 3).a);
		Assert.True(text.activeSelf);
	}

	[Fact]
	public void PaintingsShowAfterTheFirstTime()
	{
		GameObject painting = Go("painting"), delete = On(Go("delete"));
		// The asserts follow each Add with no frame. While isFirstTime keeps its starting value,
		// the paintings stay hidden.
		Add<enablePaintingOrNot>(Go("first"), e => { e.allPaintings = new[] { painting }; e.deleteObjs = new[] { delete }; });
		Assert.False(painting.activeSelf);
		AppController.isFirstTime = false;
		Add<enablePaintingOrNot>(Go("later"), e => { e.allPaintings = new[] { painting }; e.deleteObjs = new[] { delete }; });
		Assert.True(painting.activeSelf);
		Assert.False(delete.activeSelf);
	}
}

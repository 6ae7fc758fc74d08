/*
 * Reveals or erases this sprite by stamping a brush shape wherever the activator object is. Awake
 * copies the sprite's texture into a writable RGBA32 texture, fully transparent for APPEAR, and
 * shows it through a new sprite. In DRAG mode, on each frame the activator is over this collider
 * while AppController.isReadyToPaint is true, stamps are laid along the screen-space line from the
 * previous stamp to the current point, then the texture is applied and the sprite rebuilt. Stamp
 * positions are offsets from the sprite's lower-left corner in screen pixels, converted to the
 * 1280 by 720 reference scale and used directly as texel coordinates.
 */
using UnityEngine;

public class paintwithOtherObject : MonoBehaviour
{
	public enum ACTION
	{
		APPEAR,
		DISAPPEAR
	}

	public enum WORK_ON
	{
		CLICK,
		DRAG
	}

	public Texture2D brushTexture;

	/// <summary>
	/// Object whose world position acts as the pointer for painting.
	/// </summary>
	public GameObject activator;

	/// <summary>
	/// Screen-pixel spacing between stamps interpolated along a stroke.
	/// </summary>
	public int stepSize = 1;

	public ACTION action = ACTION.DISAPPEAR;

	public WORK_ON workOn;

	private Sprite originalSprite = null;

	/// <summary>
	/// Colour source for APPEAR stamps when isColor is false.
	/// </summary>
	public Texture2D originalSpriteTexture = null;

	/// <summary>
	/// Writable copy shown by the renderer; every stamp writes here.
	/// </summary>
	private Texture2D maskedSpriteTexture = null;

	private Color colorPixel;

	private Color maskCOlor;

	private Vector2 rectPositionMin;

	private Vector2 touchPos;

	private Color color = new Color(0f, 0f, 0f, 0f);

	private Color spritecolor;

	/// <summary>
	/// Alpha written by DISAPPEAR stamps: 0 for DISAPPEAR, 1 for APPEAR.
	/// </summary>
	private float newAlphaVelue;

	/// <summary>
	/// Texture whose transparent texels stay transparent under APPEAR stamps, keeping paint inside
	/// the sprite's shape.
	/// </summary>
	private Texture2D nugTexture;

	public bool isColor;

	/// <summary>
	/// Flat colours for APPEAR when isColor is set, indexed by AppController.paintColorSelected.
	/// </summary>
	public Color[] colorValue;

	private Sprite tempSprite;

	/// <summary>
	/// Screen position of the previous stamp in the current stroke.
	/// </summary>
	private Vector3 lastTouchMovePosition;

	/// <summary>
	/// False until the first stamp of a stroke; a stroke ends when the activator leaves the
	/// collider.
	/// </summary>
	private bool started;

	private Color[] brushTextureColor1D;

	/// <summary>
	/// Brush pixels indexed [x, y], filled in awake from the flat GetPixels result.
	/// </summary>
	private Color[,] brushTextureColor;

	private Color maskColor;

	private bool isMaskColor;

	private bool detected;

	private Vector3 initialPos;

	private void Awake()
	{
		this.tempSprite = GetComponent<SpriteRenderer>().sprite;
		this.awake();
	}

	private void OnEnable()
	{
	}

	public void awake()
	{
		this.originalSpriteTexture = this.tempSprite.texture;
		this.originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;
		// These statics are shared, so running this re-enables painting and picks the first colour
		// for every painter.
		AppController.isReadyToPaint = true;
		AppController.paintColorSelected = 0;
		this.nugTexture = GetComponent<SpriteRenderer>().sprite.texture;
		this.brushTextureColor1D = this.brushTexture.GetPixels();
		this.brushTextureColor = new Color[this.brushTexture.width, this.brushTexture.height];
		for (int i = 0; i < this.brushTexture.height; i++)
		{
			for (int j = 0; j < this.brushTexture.width; j++)
			{
				// GetPixels lists rows from the bottom, left to right, so texel (x, y) is entry y
				// * width + x: in a 4-wide brush, (1, 2) is entry 9.
				this.brushTextureColor[j, i] = this.brushTextureColor1D[i * this.brushTexture.width + j];
			}
		}
		// Must come before the corner calculation below, which reads the new texture's size.
		this.CreateDummySprite();
		Vector3 position = Camera.main.WorldToScreenPoint(transform.position);
		Vector2 rectPosition = new Vector2(position.x, position.y);
		// Lower-left corner of the sprite in screen pixels: its centre minus half the texture size
		// scaled to the screen. On a 1920 by 1080 screen with a 256 by 256 texture centred at
		// (960, 540), both halves are 192, giving (768, 348). It is computed once, so later
		// movement of the object is not followed.
		this.rectPositionMin = new Vector2(rectPosition.x - AppController.getMWidth(this.maskedSpriteTexture.width) / 2f, rectPosition.y - AppController.getMHeight(this.maskedSpriteTexture.height) / 2f);
		switch (this.action)
		{
		case ACTION.APPEAR:
			this.newAlphaVelue = 1f;
			break;
		case ACTION.DISAPPEAR:
			this.newAlphaVelue = 0f;
			break;
		}
	}

	/// <summary>
	/// Builds the writable texture from the current sprite, sized from originalSpriteTexture, and
	/// shows it through a sprite with the same rect, a centred pivot and 100 pixels per unit. The
	/// source texture must be readable for GetPixels.
	/// </summary>
	public void CreateDummySprite()
	{
		this.originalSprite = GetComponent<SpriteRenderer>().sprite;
		int width = this.originalSpriteTexture.width;
		int height = this.originalSpriteTexture.height;
		this.maskedSpriteTexture = new Texture2D(width, height, TextureFormat.RGBA32, false);
		Color[] pixels = this.originalSprite.texture.GetPixels(0, 0, width, height);
		// APPEAR starts fully transparent, so only stamped areas become visible; colours are kept
		// but hidden.
		if (this.action == ACTION.APPEAR)
		{
			for (int i = 0; i < pixels.Length; i++)
			{
				pixels[i].a = 0f;
			}
		}
		this.maskedSpriteTexture.SetPixels(pixels);
		this.maskedSpriteTexture.Apply();
		GetComponent<SpriteRenderer>().sprite = Sprite.Create(this.maskedSpriteTexture, this.originalSprite.rect, new Vector2(0.5f, 0.5f), 100f);
	}

	private void Update()
	{
		this.touchPos = this.activator.transform.position;
		// CLICK mode only records whether the activator is over this collider; no stamp is painted
		// here.
		if (this.workOn == WORK_ON.CLICK && !this.detected)
		{
			Collider2D[] col = Physics2D.OverlapPointAll(this.touchPos);
			for (int i = 0; i < col.Length; i++)
			{
				if (col[i] == GetComponent<Collider2D>())
				{
					Debug.Log("I found you" + transform.name);
					this.detected = true;
					break;
				}
			}
			return;
		}
		if (this.workOn == WORK_ON.DRAG)
		{
			Collider2D[] col = Physics2D.OverlapPointAll(this.touchPos);
			for (int i = 0; i < col.Length; i++)
			{
				// Painting also needs isReadyToPaint, which EnableScroller clears.
				if (col[i] == GetComponent<Collider2D>() && AppController.isReadyToPaint)
				{
					this.detected = true;
					if (this.started)
					{
						// Slope and intercept of the screen-space line from the previous stamp to
						// the current point, used to place the stamps in between.
						float m = Camera.main.WorldToScreenPoint(this.activator.transform.position).y - this.lastTouchMovePosition.y;
						float n = Camera.main.WorldToScreenPoint(this.activator.transform.position).x - this.lastTouchMovePosition.x;
						float slope = m / n;
						float yIntercept = Camera.main.WorldToScreenPoint(this.activator.transform.position).y - slope * Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
						// A vertical move has no finite slope, so stamps step up in y from the
						// lower end at a fixed x.
						if (n == 0f)
						{
							float x = this.lastTouchMovePosition.x;
							float y = this.lastTouchMovePosition.y;
							float tempX = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
							float tempY = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							if (y > tempY)
							{
								tempX = this.lastTouchMovePosition.x;
								tempY = this.lastTouchMovePosition.y;
								x = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
								y = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							}
							this.PaintIt(new Vector2(x, y));
							int i2 = (int)y + this.stepSize;
							while (i2 <= (int)tempY)
							{
								this.PaintIt(new Vector2(x, i2));
								i2 += this.stepSize;
							}
						}
						else if (slope > -1f && slope < 1f)
						{
							// Shallow lines step along x from the left end and compute y from the
							// line: from (100, 100) to (110, 105) with stepSize 2, slope is 0.5
							// and intercept 50, giving stamps at x 102, 104 up to 110 with y 101,
							// 102 up to 105.
							float x = this.lastTouchMovePosition.x;
							float y = this.lastTouchMovePosition.y;
							float tempX = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
							float tempY = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							// Swapping the ends makes the loop run left to right; otherwise its
							// condition would fail at once and only one stamp would be drawn.
							if (x > tempX)
							{
								tempX = this.lastTouchMovePosition.x;
								tempY = this.lastTouchMovePosition.y;
								x = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
								y = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							}
							this.PaintIt(new Vector2(x, y));
							float lineY = y;
							int i1 = (int)x + this.stepSize;
							while (i1 <= (int)tempX)
							{
								lineY = slope * i1 + yIntercept;
								this.PaintIt(new Vector2(i1, lineY));
								i1 += this.stepSize;
							}
						}
						else
						{
							// Steep lines step along y from the lower end, moving x by stepSize /
							// slope per step: from (100, 100) to (105, 110) with stepSize 2, slope
							// is 2, so x rises by 1 as y goes 102, 104 up to 110.
							float x = this.lastTouchMovePosition.x;
							float y = this.lastTouchMovePosition.y;
							float tempX = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
							float tempY = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							if (y > tempY)
							{
								tempX = this.lastTouchMovePosition.x;
								tempY = this.lastTouchMovePosition.y;
								x = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
								y = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							}
							this.PaintIt(new Vector2(x, y));
							float lineX = x;
							int i2 = (int)y + this.stepSize;
							while (i2 <= (int)tempY)
							{
								lineX += 1f / slope * this.stepSize;
								this.PaintIt(new Vector2(lineX, i2));
								i2 += this.stepSize;
							}
						}
						// This point becomes the next segment's start; the edited texels are then
						// uploaded and the sprite rebuilt so the renderer shows them.
						this.lastTouchMovePosition = Camera.main.WorldToScreenPoint(this.activator.transform.position);
						this.maskedSpriteTexture.Apply();
						GetComponent<SpriteRenderer>().sprite = Sprite.Create(this.maskedSpriteTexture, this.originalSprite.rect, new Vector2(0.5f, 0.5f), 100f);
					}
					else
					{
						// First contact of a stroke: one stamp at the current point, with no line
						// to interpolate.
						this.started = true;
						this.lastTouchMovePosition = Camera.main.WorldToScreenPoint(this.activator.transform.position);
						this.PaintIt(new Vector2(Camera.main.WorldToScreenPoint(this.activator.transform.position).x, Camera.main.WorldToScreenPoint(this.activator.transform.position).y));
					}
					this.detected = true;
					return;
				}
			}
		}
		// Reached when the activator is off this collider or painting is disabled; clearing
		// started makes the next contact begin a new stroke instead of joining a line from the old
		// point.
		if (this.detected)
		{
			this.started = false;
			this.detected = false;
		}
	}

	private void PaintIt(Vector2 touchPos)
	{
		switch (this.action)
		{
		case ACTION.APPEAR:
		{
			// The offset from the sprite's lower-left corner, converted to reference units, is the
			// texel under the pointer; the brush block is centred there.
			Vector2 pixelUV = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			Vector2 rzCoordinateMin = new Vector2(AppController.getRWidth(pixelUV.x) - this.brushTexture.width / 2, AppController.getRHeight(pixelUV.y) - this.brushTexture.height / 2);
			Vector2 rzCoordinateMax = new Vector2(AppController.getRWidth(pixelUV.x) + this.brushTexture.width / 2, AppController.getRHeight(pixelUV.y) + this.brushTexture.height / 2);
			int startx = Mathf.RoundToInt(rzCoordinateMin.x);
			int starty = Mathf.RoundToInt(rzCoordinateMin.y);
			int extx = startx + this.brushTexture.width;
			int exty = starty + this.brushTexture.height;
			// Clamp works here as max(startx, 0), and the ex line as min(extx, texture width),
			// trimming the block to the texture. Example: startx -10, a 64-wide brush and a
			// 512-wide texture give sx 0, ex 54, width 10 and extWidth 54, so brush columns 10 to
			// 63 are used.
			int sx = Mathf.Clamp(startx, 0, startx);
			int sy = Mathf.Clamp(starty, 0, starty);
			int ex = Mathf.Clamp(extx, extx, this.originalSpriteTexture.width);
			int ey = Mathf.Clamp(exty, exty, this.originalSpriteTexture.height);
			int width = sx - startx;
			int height = sy - starty;
			int extWidth = ex - sx;
			int extHeight = ey - sy;
			Color[] newPixels = new Color[extWidth * extHeight];
			// The remover erases: without isColor the original texels are copied with alpha 0, and
			// with isColor newPixels keeps its default all-zero colours, which are transparent as
			// well.
			if (AppController.isRemover)
			{
				if (!this.isColor)
				{
					newPixels = this.originalSpriteTexture.GetPixels(sx, sy, extWidth, extHeight);
					for (int i = 0; i < newPixels.Length; i++)
					{
						newPixels[i].a = 0f;
					}
				}
			}
			else if (!this.isColor)
			{
				newPixels = this.originalSpriteTexture.GetPixels(sx, sy, extWidth, extHeight);
			}
			else
			{
				for (int j = 0; j < newPixels.Length; j++)
				{
					newPixels[j] = this.colorValue[AppController.paintColorSelected];
				}
			}
			Color[] colorPixel1 = this.maskedSpriteTexture.GetPixels(sx, sy, extWidth, extHeight);
			Color[] colorPixel2 = this.brushTexture.GetPixels(width, height, extWidth, extHeight);
			Color[] colorPixel3 = this.nugTexture.GetPixels(sx, sy, extWidth, extHeight);
			// Texels where the brush alpha is exactly 0 keep their current masked colour, and
			// texels transparent in nugTexture are forced transparent, so paint stays inside the
			// shape.
			for (int k = 0; k < newPixels.Length; k++)
			{
				if (colorPixel2[k].a == 0f)
				{
					newPixels[k] = colorPixel1[k];
				}
				if (colorPixel3[k].a == 0f)
				{
					newPixels[k].a = 0f;
				}
			}
			// Written to the texture data only; Update calls Apply after each segment.
			this.maskedSpriteTexture.SetPixels(sx, sy, extWidth, extHeight, newPixels);
			break;
		}
		case ACTION.DISAPPEAR:
		{
			Vector2 pixelUV = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			for (int i = 0; i < this.brushTexture.width; i++)
			{
				for (int j = 0; j < this.brushTexture.height; j++)
				{
					Vector2 newuv = new Vector2(AppController.getRWidth(pixelUV.x) - this.brushTexture.width / 2 + i, AppController.getRHeight(pixelUV.y) - this.brushTexture.height / 2 + j);
					// Each brush texel with alpha exactly 1 whose target lies strictly inside the
					// texture gets alpha newAlphaVelue at the coordinate rounded up by CeilToInt;
					// texels already at that alpha are skipped, and the texture is applied after
					// every stamp.
					if (this.brushTexture.GetPixel(i, j).a == 1f && newuv.x < this.maskedSpriteTexture.width && newuv.x > 0f && newuv.y < this.maskedSpriteTexture.height && newuv.y > 0f)
					{
						if (!this.isMaskColor)
						{
							this.colorPixel = this.maskedSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
						}
						else
						{
							this.colorPixel = this.maskColor;
						}
						if (this.colorPixel.a != this.newAlphaVelue)
						{
							this.colorPixel.a = this.newAlphaVelue;
							this.maskedSpriteTexture.SetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y), this.colorPixel);
						}
					}
				}
			}
			this.maskedSpriteTexture.Apply();
			break;
		}
		}
	}

	/// <summary>
	/// Stamp variant: APPEAR copies the original texel under each opaque brush texel, reading the
	/// brush from the cached [x, y] array, while DISAPPEAR works as in PaintIt.
	/// </summary>
	private void EatIt(Vector2 touchPos)
	{
		switch (this.action)
		{
		case ACTION.APPEAR:
		{
			Vector2 pixelUV = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			for (int i = 0; i < this.brushTexture.width; i++)
			{
				for (int j = 0; j < this.brushTexture.height; j++)
				{
					Vector2 newuv = new Vector2(AppController.getRWidth(pixelUV.x) - this.brushTexture.width / 2 + i, AppController.getRHeight(pixelUV.y) - this.brushTexture.height / 2 + j);
					if (this.brushTextureColor[i, j].a == 1f && newuv.x < this.maskedSpriteTexture.width && newuv.x > 0f && newuv.y < this.maskedSpriteTexture.height && newuv.y > 0f)
					{
						if (!this.isMaskColor)
						{
							this.colorPixel = this.originalSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
							this.maskCOlor = this.maskedSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
						}
						else
						{
							this.colorPixel = this.maskColor;
						}
						this.maskedSpriteTexture.SetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y), this.colorPixel);
					}
				}
			}
			this.maskedSpriteTexture.Apply();
			break;
		}
		case ACTION.DISAPPEAR:
		{
			Vector2 pixelUV = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			for (int i = 0; i < this.brushTexture.width; i++)
			{
				for (int j = 0; j < this.brushTexture.height; j++)
				{
					Vector2 newuv = new Vector2(AppController.getRWidth(pixelUV.x) - this.brushTexture.width / 2 + i, AppController.getRHeight(pixelUV.y) - this.brushTexture.height / 2 + j);
					if (this.brushTexture.GetPixel(i, j).a == 1f && newuv.x < this.maskedSpriteTexture.width && newuv.x > 0f && newuv.y < this.maskedSpriteTexture.height && newuv.y > 0f)
					{
						if (!this.isMaskColor)
						{
							this.colorPixel = this.maskedSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
						}
						else
						{
							this.colorPixel = this.maskColor;
						}
						if (this.colorPixel.a != this.newAlphaVelue)
						{
							this.colorPixel.a = this.newAlphaVelue;
							this.maskedSpriteTexture.SetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y), this.colorPixel);
						}
					}
				}
			}
			this.maskedSpriteTexture.Apply();
			break;
		}
		}
	}

	/// <summary>
	/// Takes the renderer's current sprite texture as both the shape limit and the APPEAR colour
	/// source, for use after the sprite is swapped; the masked texture and corner position stay as
	/// they were.
	/// </summary>
	public void changeTexture()
	{
		this.nugTexture = GetComponent<SpriteRenderer>().sprite.texture;
		Debug.Log(this.nugTexture.name);
		this.originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;
	}
}

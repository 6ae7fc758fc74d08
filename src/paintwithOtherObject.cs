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

	public GameObject activator;

	public int stepSize = 1;

	public paintwithOtherObject.ACTION action = paintwithOtherObject.ACTION.DISAPPEAR;

	public paintwithOtherObject.WORK_ON workOn;

	private Sprite originalSprite = null;

	public Texture2D originalSpriteTexture = null;

	private Texture2D maskedSpriteTexture = null;

	private Color colorPixel;

	private Color maskCOlor;

	private Vector2 rectPositionMin;

	private Vector2 touchPos;

	private Color color = new Color(0f, 0f, 0f, 0f);

	private Color spritecolor;

	private float newAlphaVelue;

	private Texture2D nugTexture;

	public bool isColor;

	public Color[] colorValue;

	private Sprite tempSprite;

	private Vector3 lastTouchMovePosition;

	private bool started;

	private Color[] brushTextureColor1D;

	private Color[,] brushTextureColor;

	private Color maskColor;

	private bool isMaskColor;

	private bool detected;

	private Vector3 initialPos;

	private void Awake()
	{
		this.tempSprite = base.GetComponent<SpriteRenderer>().sprite;
		this.awake();
	}

	private void OnEnable()
	{
	}

	public void awake()
	{
		this.originalSpriteTexture = this.tempSprite.texture;
		this.originalSpriteTexture = base.GetComponent<SpriteRenderer>().sprite.texture;
		AppController.isReadyToPaint = true;
		AppController.paintColorSelected = 0;
		this.nugTexture = base.GetComponent<SpriteRenderer>().sprite.texture;
		this.brushTextureColor1D = this.brushTexture.GetPixels();
		this.brushTextureColor = new Color[this.brushTexture.width, this.brushTexture.height];
		for (int i = 0; i < this.brushTexture.height; i++)
		{
			for (int j = 0; j < this.brushTexture.width; j++)
			{
				this.brushTextureColor[j, i] = this.brushTextureColor1D[i * this.brushTexture.width + j];
			}
		}
		this.CreateDummySprite();
		Vector3 vector = Camera.main.WorldToScreenPoint(base.transform.position);
		Vector2 touchPos = new Vector2(vector.x, vector.y);
		this.rectPositionMin = new Vector2(touchPos.x - AppController.getMWidth((float)this.maskedSpriteTexture.width) / 2f, touchPos.y - AppController.getMHeight((float)this.maskedSpriteTexture.height) / 2f);
		switch (this.action)
		{
		case paintwithOtherObject.ACTION.APPEAR:
			this.newAlphaVelue = 1f;
			break;
		case paintwithOtherObject.ACTION.DISAPPEAR:
			this.newAlphaVelue = 0f;
			break;
		}
	}

	public void CreateDummySprite()
	{
		this.originalSprite = base.GetComponent<SpriteRenderer>().sprite;
		int width = this.originalSpriteTexture.width;
		int height = this.originalSpriteTexture.height;
		this.maskedSpriteTexture = new Texture2D(width, height, TextureFormat.RGBA32, false);
		Color[] pixels = this.originalSprite.texture.GetPixels(0, 0, width, height);
		if (this.action == paintwithOtherObject.ACTION.APPEAR)
		{
			for (int i = 0; i < pixels.Length; i++)
			{
				pixels[i].a = 0f;
			}
		}
		this.maskedSpriteTexture.SetPixels(pixels);
		this.maskedSpriteTexture.Apply();
		base.GetComponent<SpriteRenderer>().sprite = Sprite.Create(this.maskedSpriteTexture, this.originalSprite.rect, new Vector2(0.5f, 0.5f), 100f);
	}

	private void Update()
	{
		this.touchPos = this.activator.transform.position;
		if (this.workOn == paintwithOtherObject.WORK_ON.CLICK && !this.detected)
		{
			Collider2D[] array = Physics2D.OverlapPointAll(this.touchPos);
			for (int i = 0; i < array.Length; i++)
			{
				Collider2D collider2D = array[i];
				if (collider2D == base.GetComponent<Collider2D>())
				{
					Debug.Log("I found you" + base.transform.name);
					this.detected = true;
					break;
				}
			}
			return;
		}
		if (this.workOn == paintwithOtherObject.WORK_ON.DRAG)
		{
			Collider2D[] array2 = Physics2D.OverlapPointAll(this.touchPos);
			for (int j = 0; j < array2.Length; j++)
			{
				Collider2D collider2D2 = array2[j];
				if (collider2D2 == base.GetComponent<Collider2D>() && AppController.isReadyToPaint)
				{
					this.detected = true;
					if (this.started)
					{
						float num = Camera.main.WorldToScreenPoint(this.activator.transform.position).y - this.lastTouchMovePosition.y;
						float num2 = Camera.main.WorldToScreenPoint(this.activator.transform.position).x - this.lastTouchMovePosition.x;
						float num3 = num / num2;
						float num4 = Camera.main.WorldToScreenPoint(this.activator.transform.position).y - num3 * Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
						if (num2 == 0f)
						{
							float num5 = this.lastTouchMovePosition.x;
							float num6 = this.lastTouchMovePosition.y;
							float x = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
							float y = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							if (num6 > y)
							{
								x = this.lastTouchMovePosition.x;
								y = this.lastTouchMovePosition.y;
								num5 = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
								num6 = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							}
							this.PaintIt(new Vector2(num5, num6));
							float x2 = num5;
							int num7 = (int)num6 + this.stepSize;
							while (num7 <= (int)y)
							{
								this.PaintIt(new Vector2(x2, (float)num7));
								num7 += this.stepSize;
							}
						}
						else if (num3 > -1f && num3 < 1f)
						{
							float num8 = this.lastTouchMovePosition.x;
							float num9 = this.lastTouchMovePosition.y;
							float num10 = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
							float y2 = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							if (num8 > num10)
							{
								num10 = this.lastTouchMovePosition.x;
								y2 = this.lastTouchMovePosition.y;
								num8 = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
								num9 = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							}
							this.PaintIt(new Vector2(num8, num9));
							float num11 = num9;
							int num12 = (int)num8 + this.stepSize;
							while (num12 <= (int)num10)
							{
								num11 = num3 * (float)num12 + num4;
								this.PaintIt(new Vector2((float)num12, num11));
								num12 += this.stepSize;
							}
						}
						else
						{
							float num13 = this.lastTouchMovePosition.x;
							float num14 = this.lastTouchMovePosition.y;
							float x3 = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
							float y3 = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							if (num14 > y3)
							{
								x3 = this.lastTouchMovePosition.x;
								y3 = this.lastTouchMovePosition.y;
								num13 = Camera.main.WorldToScreenPoint(this.activator.transform.position).x;
								num14 = Camera.main.WorldToScreenPoint(this.activator.transform.position).y;
							}
							this.PaintIt(new Vector2(num13, num14));
							float num15 = num13;
							int num16 = (int)num14 + this.stepSize;
							while (num16 <= (int)y3)
							{
								num15 += 1f / num3 * (float)this.stepSize;
								this.PaintIt(new Vector2(num15, (float)num16));
								num16 += this.stepSize;
							}
						}
						this.lastTouchMovePosition = Camera.main.WorldToScreenPoint(this.activator.transform.position);
						this.maskedSpriteTexture.Apply();
						base.GetComponent<SpriteRenderer>().sprite = Sprite.Create(this.maskedSpriteTexture, this.originalSprite.rect, new Vector2(0.5f, 0.5f), 100f);
					}
					else
					{
						this.started = true;
						this.lastTouchMovePosition = Camera.main.WorldToScreenPoint(this.activator.transform.position);
						this.PaintIt(new Vector2(Camera.main.WorldToScreenPoint(this.activator.transform.position).x, Camera.main.WorldToScreenPoint(this.activator.transform.position).y));
					}
					this.detected = true;
					return;
				}
			}
		}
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
		case paintwithOtherObject.ACTION.APPEAR:
		{
			Vector2 vector = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			Vector2 vector2 = new Vector2(AppController.getRWidth(vector.x) - (float)(this.brushTexture.width / 2), AppController.getRHeight(vector.y) - (float)(this.brushTexture.height / 2));
			Vector2 vector3 = new Vector2(AppController.getRWidth(vector.x) + (float)(this.brushTexture.width / 2), AppController.getRHeight(vector.y) + (float)(this.brushTexture.height / 2));
			int num = Mathf.RoundToInt(vector2.x);
			int num2 = Mathf.RoundToInt(vector2.y);
			int num3 = num + this.brushTexture.width;
			int num4 = num2 + this.brushTexture.height;
			int num5 = Mathf.Clamp(num, 0, num);
			int num6 = Mathf.Clamp(num2, 0, num2);
			int num7 = Mathf.Clamp(num3, num3, this.originalSpriteTexture.width);
			int num8 = Mathf.Clamp(num4, num4, this.originalSpriteTexture.height);
			int num9 = num5 - num;
			int num10 = num6 - num2;
			int num11 = num7 - num5;
			int num12 = num8 - num6;
			Color[] array = new Color[num11 * num12];
			if (AppController.isRemover)
			{
				if (!this.isColor)
				{
					array = this.originalSpriteTexture.GetPixels(num5, num6, num11, num12);
					for (int i = 0; i < array.Length; i++)
					{
						array[i].a = 0f;
					}
				}
			}
			else if (!this.isColor)
			{
				array = this.originalSpriteTexture.GetPixels(num5, num6, num11, num12);
			}
			else
			{
				for (int j = 0; j < array.Length; j++)
				{
					array[j] = this.colorValue[AppController.paintColorSelected];
				}
			}
			Color[] pixels = this.maskedSpriteTexture.GetPixels(num5, num6, num11, num12);
			Color[] pixels2 = this.brushTexture.GetPixels(num9, num10, num11, num12);
			Color[] pixels3 = this.nugTexture.GetPixels(num5, num6, num11, num12);
			for (int k = 0; k < array.Length; k++)
			{
				if (pixels2[k].a == 0f)
				{
					array[k] = pixels[k];
				}
				if (pixels3[k].a == 0f)
				{
					array[k].a = 0f;
				}
			}
			this.maskedSpriteTexture.SetPixels(num5, num6, num11, num12, array);
			break;
		}
		case paintwithOtherObject.ACTION.DISAPPEAR:
		{
			Vector2 vector = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			for (int l = 0; l < this.brushTexture.width; l++)
			{
				for (int m = 0; m < this.brushTexture.height; m++)
				{
					Vector2 vector4 = new Vector2(AppController.getRWidth(vector.x) - (float)(this.brushTexture.width / 2) + (float)l, AppController.getRHeight(vector.y) - (float)(this.brushTexture.height / 2) + (float)m);
					if (this.brushTexture.GetPixel(l, m).a == 1f && vector4.x < (float)this.maskedSpriteTexture.width && vector4.x > 0f && vector4.y < (float)this.maskedSpriteTexture.height && vector4.y > 0f)
					{
						if (!this.isMaskColor)
						{
							this.colorPixel = this.maskedSpriteTexture.GetPixel(Mathf.CeilToInt(vector4.x), Mathf.CeilToInt(vector4.y));
						}
						else
						{
							this.colorPixel = this.maskColor;
						}
						if (this.colorPixel.a != this.newAlphaVelue)
						{
							this.colorPixel.a = this.newAlphaVelue;
							this.maskedSpriteTexture.SetPixel(Mathf.CeilToInt(vector4.x), Mathf.CeilToInt(vector4.y), this.colorPixel);
						}
					}
				}
			}
			this.maskedSpriteTexture.Apply();
			break;
		}
		}
	}

	private void EatIt(Vector2 touchPos)
	{
		switch (this.action)
		{
		case paintwithOtherObject.ACTION.APPEAR:
		{
			Vector2 vector = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			for (int i = 0; i < this.brushTexture.width; i++)
			{
				for (int j = 0; j < this.brushTexture.height; j++)
				{
					Vector2 vector2 = new Vector2(AppController.getRWidth(vector.x) - (float)(this.brushTexture.width / 2) + (float)i, AppController.getRHeight(vector.y) - (float)(this.brushTexture.height / 2) + (float)j);
					if (this.brushTextureColor[i, j].a == 1f && vector2.x < (float)this.maskedSpriteTexture.width && vector2.x > 0f && vector2.y < (float)this.maskedSpriteTexture.height && vector2.y > 0f)
					{
						if (!this.isMaskColor)
						{
							this.colorPixel = this.originalSpriteTexture.GetPixel(Mathf.CeilToInt(vector2.x), Mathf.CeilToInt(vector2.y));
							this.maskCOlor = this.maskedSpriteTexture.GetPixel(Mathf.CeilToInt(vector2.x), Mathf.CeilToInt(vector2.y));
						}
						else
						{
							this.colorPixel = this.maskColor;
						}
						this.maskedSpriteTexture.SetPixel(Mathf.CeilToInt(vector2.x), Mathf.CeilToInt(vector2.y), this.colorPixel);
					}
				}
			}
			this.maskedSpriteTexture.Apply();
			break;
		}
		case paintwithOtherObject.ACTION.DISAPPEAR:
		{
			Vector2 vector = new Vector2(touchPos.x - this.rectPositionMin.x, touchPos.y - this.rectPositionMin.y);
			for (int k = 0; k < this.brushTexture.width; k++)
			{
				for (int l = 0; l < this.brushTexture.height; l++)
				{
					Vector2 vector3 = new Vector2(AppController.getRWidth(vector.x) - (float)(this.brushTexture.width / 2) + (float)k, AppController.getRHeight(vector.y) - (float)(this.brushTexture.height / 2) + (float)l);
					if (this.brushTexture.GetPixel(k, l).a == 1f && vector3.x < (float)this.maskedSpriteTexture.width && vector3.x > 0f && vector3.y < (float)this.maskedSpriteTexture.height && vector3.y > 0f)
					{
						if (!this.isMaskColor)
						{
							this.colorPixel = this.maskedSpriteTexture.GetPixel(Mathf.CeilToInt(vector3.x), Mathf.CeilToInt(vector3.y));
						}
						else
						{
							this.colorPixel = this.maskColor;
						}
						if (this.colorPixel.a != this.newAlphaVelue)
						{
							this.colorPixel.a = this.newAlphaVelue;
							this.maskedSpriteTexture.SetPixel(Mathf.CeilToInt(vector3.x), Mathf.CeilToInt(vector3.y), this.colorPixel);
						}
					}
				}
			}
			this.maskedSpriteTexture.Apply();
			break;
		}
		}
	}

	public void changeTexture()
	{
		this.nugTexture = base.GetComponent<SpriteRenderer>().sprite.texture;
		Debug.Log(this.nugTexture.name);
		this.originalSpriteTexture = base.GetComponent<SpriteRenderer>().sprite.texture;
	}
}

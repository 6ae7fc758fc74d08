/*
 * Lets the player paint or erase on a sprite by editing a private copy of its texture. awake()
 * caches the brush, builds the copy (transparent in APPEAR mode, a plain copy in DISAPPEAR mode)
 * and records the sprite's lower-left corner in screen space. Update turns touches on this
 * collider into brush stamps, once per press in CLICK mode or along a line between drag samples in
 * DRAG mode, and PaintIt writes each stamp into maskedSpriteTexture. AppController flags choose
 * between painting with the selected palette colour and rubbing out.
 */
#region Using Statements
using UnityEngine;
#endregion
public class newColoring : MonoBehaviour {
    #region Instance Variables
    public Texture2D brushTexture;
    /// <summary>
    /// Brush shape read in place of brushTexture in APPEAR mode while AppController.isRemover is
    /// set; it is read with the same offsets and sizes as brushTexture, so it must be at least as
    /// large.
    /// </summary>
    public Texture2D RubberTexture;
    public GameObject activator;
    /// <summary>
    /// Spacing, in screen pixels, between brush stamps placed along a drag segment; larger values
    /// mean fewer stamps per segment.
    /// </summary>
    public int stepSize = 1;
    /// <summary>
    /// APPEAR starts from a fully transparent copy and builds colour up; DISAPPEAR starts from a
    /// visible copy and writes newAlphaVelue into the alpha of brushed pixels.
    /// </summary>
    public enum ACTION {
        APPEAR,
        DISAPPEAR
    }
    /// <summary>
    /// CLICK stamps once per press; DRAG stamps continuously while the finger moves over the
    /// collider.
    /// </summary>
    public enum WORK_ON {
        CLICK,
        DRAG
    }
    public ACTION action = ACTION.DISAPPEAR;
    public WORK_ON workOn;
    Sprite originalSprite;
    /// <summary>
    /// Source pixels, set from tempSprite in awake() and changeTexture(); its size fixes the size
    /// of the editable copy.
    /// </summary>
    public Texture2D originalSpriteTexture;
    /// <summary>
    /// Editable copy that the SpriteRenderer shows; every brush stamp is written here.
    /// </summary>
    Texture2D maskedSpriteTexture;
    Color colorPixel;
    Color maskCOlor;
    Color color = new Color(0, 0, 0, 0);
    /// <summary>
    /// Screen-space lower-left corner of the sprite, computed once in awake(); stamp positions are
    /// measured from it.
    /// </summary>
    Vector2 rectPositionMin;
    Vector2 touchPos;
    Color spritecolor;
    /// <summary>
    /// Set from action in awake(); DISAPPEAR stamps write it into each brushed pixel's alpha.
    /// </summary>
    float newAlphaVelue;
    Texture2D nugTexture;
    public GameObject boundary;
    /// <summary>
    /// In remover mode, true fills the erased rectangle with default transparent black instead of
    /// the original's colours with alpha zero.
    /// </summary>
    public bool isColor = false;
    /// <summary>
    /// Palette indexed by AppController.paintColorSelected when painting in APPEAR mode.
    /// </summary>
    public Color[] colorValue;
    public Sprite tempSprite;
    /// <summary>
    /// Screen position of the previous drag sample; each new sample is joined to it by a line of
    /// stamps.
    /// </summary>
    Vector3 lastTouchMovePosition;
    /// <summary>
    /// True once the current drag has stamped on this collider; cleared when the finger leaves the
    /// collider or lifts, so a new stroke is not joined back to an old point.
    /// </summary>
    bool started = false;
    Color[] brushTextureColor1D;
    /// <summary>
    /// Brush pixels indexed [x, y], filled in awake() from the flat GetPixels array; EatIt reads it
    /// instead of calling GetPixel per pixel.
    /// </summary>
    Color[,] brushTextureColor;
    Color maskColor;
    bool isMaskColor;
    /// <summary>
    /// Set while a touch is painting this object; in CLICK mode it limits a press to one stamp, and
    /// it gates the sound stop on release.
    /// </summary>
    bool detected = false;
    void Awake() {
        // Must run before awake(), which replaces the renderer's sprite; tempSprite keeps the
        // authored sprite.
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        awake();
    }
    /// <summary>
    /// Public, so another script can assign tempSprite and call it again to rebuild;
    /// CreateDummySprite then copies whatever sprite the renderer shows at that moment.
    /// </summary>
    public void awake() {
        originalSpriteTexture = tempSprite.texture;
        AppController.isReadyToPaint = true;
        nugTexture = boundary.GetComponent<SpriteRenderer>().sprite.texture;
        brushTextureColor1D = brushTexture.GetPixels();
        brushTextureColor = new Color[brushTexture.width, brushTexture.height];
        // GetPixels returns rows bottom to top, each left to right, so element (i * width) + j is
        // column j of row i; with a 32-wide brush, index 70 is x 6, y 2.
        for(int i = 0; i < brushTexture.height; i++) {
            for(int j = 0; j < brushTexture.width; j++) {
                brushTextureColor[j, i] = brushTextureColor1D[(i * brushTexture.width) + j];
            }
        }
        CreateDummySprite();
        // The transform is taken as the sprite's centre, matching the 0.5 pivot used by
        // Sprite.Create, so subtracting half the converted size gives the lower-left corner; since
        // this runs once, later moves of the object are not followed.
        var position = Camera.main.WorldToScreenPoint(transform.position);
        Vector2 rectPosition = new Vector2(position.x, position.y);
        rectPositionMin = new Vector2(rectPosition.x - AppController.getMWidth(maskedSpriteTexture.width) / 2, rectPosition.y - AppController.getMHeight(maskedSpriteTexture.height) / 2);
        // Only DISAPPEAR stamps read newAlphaVelue.
        switch(action) {
        case ACTION.APPEAR:
            newAlphaVelue = 1f;
            break;
        case ACTION.DISAPPEAR:
            newAlphaVelue = 0f;
            break;
        }
    }
    /// <summary>
    /// Copies the renderer's current sprite texture into a new ARGB32 texture the size of
    /// originalSpriteTexture, reading the full rectangle, so that texture must be at least as
    /// large. APPEAR zeroes every alpha first so the object starts invisible; the new sprite keeps
    /// the old rect, a centre pivot and 100 pixels per unit.
    /// </summary>
    public void CreateDummySprite() {
        originalSprite = this.GetComponent<SpriteRenderer>().sprite;
        int width = originalSpriteTexture.width;
        int height = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(width, height, TextureFormat.ARGB32, false);
        Color[] allPixles = originalSprite.texture.GetPixels(0, 0, width, height);
        if(action == ACTION.APPEAR) {
            for(int i = 0; i < allPixles.Length; i++) {
                allPixles[i].a = 0;
            }
        }
        maskedSpriteTexture.SetPixels(allPixles);
        maskedSpriteTexture.Apply();
        this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }
    void Update() {
        if(Utility.isTouched()) {
            // touchPos is used only for hit testing, since OverlapPointAll takes a world-space
            // point; stamps use Input.mousePosition, which is in screen space like
            // rectPositionMin.
            touchPos = Utility.getPositionVector2();
            // detected stops a held press from stamping again; it is cleared on release or
            // whenever no touch is reported.
            if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && workOn == WORK_ON.CLICK && !detected) {
                Collider2D[] col = Physics2D.OverlapPointAll(touchPos);
                for(int i = 0; i < col.Length; i++) {
                    if(col[i] == this.GetComponent<Collider2D>()) {
                        Debug.Log("I found you" + transform.name);
                        PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        detected = true;
                        break;
                    }
                }
            } else if(Utility.getTouched_Phase2D(0) == TouchPhase.Moved && workOn == WORK_ON.DRAG) {
                Collider2D[] col = Physics2D.OverlapPointAll(touchPos);
                // Leaving the collider ends the chain of segments, so re-entering starts a new one
                // instead of drawing a line across the gap.
                if(System.Array.IndexOf(col, this.GetComponent<Collider2D>()) < 0) started = false;
                for(int i = 0; i < col.Length; i++) {
                    // && binds tighter than ||, so this reads: this collider is hit and either
                    // painting or removing is enabled.
                    if(col[i] == this.GetComponent<Collider2D>() && AppController.isReadyToPaint || col[i] == this.GetComponent<Collider2D>() && AppController.isRemover) {
                        if(started) {
                            if(AppController.isMusic && !this.GetComponent<AudioSource>().isPlaying) this.GetComponent<AudioSource>().Play();
                            // m and n are the y and x deltas from the previous sample; when n is 0
                            // the float division gives infinity or NaN without throwing, and the
                            // first branch below takes that case.
                            float m = (Input.mousePosition.y - lastTouchMovePosition.y);
                            float n = (Input.mousePosition.x - lastTouchMovePosition.x);
                            float slope = m / n;
                            float yIntercept = Input.mousePosition.y - (slope * Input.mousePosition.x);
                            // Vertical move: stamp at the lower endpoint, then every stepSize
                            // pixels up to the upper one.
                            if(n == 0) {
                                float x = lastTouchMovePosition.x;
                                float y = lastTouchMovePosition.y;
                                float tempX = Input.mousePosition.x;
                                float tempY = Input.mousePosition.y;
                                if(y > tempY) {
                                    tempX = lastTouchMovePosition.x;
                                    tempY = lastTouchMovePosition.y;
                                    x = Input.mousePosition.x;
                                    y = Input.mousePosition.y;
                                }
                                PaintIt(new Vector2(x, y));
                                for(int i2 = (int)y + stepSize; i2 <= (int)tempY; i2 = i2 + stepSize) {
                                    PaintIt(new Vector2(x, i2));
                                }
                            } else if(slope > -1f && slope < 1f) {
                                float x = lastTouchMovePosition.x;
                                float y = lastTouchMovePosition.y;
                                float tempX = Input.mousePosition.x;
                                float tempY = Input.mousePosition.y;
                                if(x > tempX) {
                                    tempX = lastTouchMovePosition.x;
                                    tempY = lastTouchMovePosition.y;
                                    x = Input.mousePosition.x;
                                    y = Input.mousePosition.y;
                                }
                                PaintIt(new Vector2(x, y));
                                float lineY = y;
                                for(int i1 = (int)x + stepSize; i1 <= (int)tempX; i1 = i1 + stepSize) {
                                    lineY = (slope * i1) + yIntercept;
                                    PaintIt(new Vector2(i1, lineY));
                                }
                            } else {
                                float x = lastTouchMovePosition.x;
                                float y = lastTouchMovePosition.y;
                                float tempX = Input.mousePosition.x;
                                float tempY = Input.mousePosition.y;
                                if(y > tempY) {
                                    tempX = lastTouchMovePosition.x;
                                    tempY = lastTouchMovePosition.y;
                                    x = Input.mousePosition.x;
                                    y = Input.mousePosition.y;
                                }
                                PaintIt(new Vector2(x, y));
                                float lineX = x;
                                for(int i2 = (int)y + stepSize; i2 <= (int)tempY; i2 = i2 + stepSize) {
                                    lineX = lineX + (1 / slope * stepSize);
                                    PaintIt(new Vector2(lineX, i2));
                                }
                            }
                            // The current sample becomes the start of the next segment.
                            lastTouchMovePosition = Input.mousePosition;
                            maskedSpriteTexture.Apply();
                            this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
                        } else {
                            started = true;
                            lastTouchMovePosition = Input.mousePosition;
                            PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        }
                        detected = true;
                        break;
                    }
                }
            } else if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled) {
                // Only the object that was painting stops its sound and resets its stroke state.
                if(detected) {
                    if(AppController.isMusic) this.GetComponent<AudioSource>().Stop();
                    started = false;
                    detected = false;
                }
            }
        } else {
            detected = false;
        }
    }
    /// <summary>
    /// Stamps the brush centred on a screen position. APPEAR mode blends a whole rectangle at once;
    /// DISAPPEAR mode visits each brush pixel and changes only alpha.
    /// </summary>
    void PaintIt(Vector2 touchPos) {
        switch(action) {
        case ACTION.APPEAR:
            // pixelUV is the offset in screen pixels from rectPositionMin; each axis then goes
            // through AppController.getRWidth and is used as the texture pixel at the brush
            // centre.
            Vector2 pixelUV = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
            Vector2 rzCoordinateMin = new Vector2(AppController.getRWidth(pixelUV.x) - (brushTexture.width / 2), AppController.getRWidth(pixelUV.y) - (brushTexture.height / 2));
            Vector2 rzCoordinateMax = new Vector2(AppController.getRWidth(pixelUV.x) + (brushTexture.width / 2), AppController.getRWidth(pixelUV.y) + (brushTexture.height / 2));
            int startx = Mathf.RoundToInt(rzCoordinateMin.x), starty = Mathf.RoundToInt(rzCoordinateMin.y);
            int extx = startx + brushTexture.width, exty = starty + brushTexture.height;
            // Mathf.Clamp tests the lower bound before the upper, so sx and sy act as max(start,
            // 0) and ex and ey as min(end, texture size), trimming the brush rectangle to the
            // texture.
            int sx = Mathf.Clamp(startx, 0, startx), sy = Mathf.Clamp(starty, 0, starty), ex = Mathf.Clamp(extx, extx, originalSpriteTexture.width), ey = Mathf.Clamp(exty, exty, originalSpriteTexture.height);
            // width and height here count the brush columns and rows cut off at the left and
            // bottom, and serve as the read offset into the brush. A 32-pixel brush with startx
            // -10 gives sx 0, width 10 and extWidth 22, so brush columns 10 to 31 are used.
            int width = sx - startx, height = sy - starty;
            int extWidth = ex - sx, extHeight = ey - sy;
            Color[] newPixels = new Color[(extWidth * extHeight)];
            // Remover: prepare fully transparent pixels, keeping the original's colour unless
            // isColor is set.
            if(AppController.isRemover) {
                if(!isColor) {
                    newPixels = originalSpriteTexture.GetPixels(sx, sy, extWidth, extHeight);
                    for(int q = 0; q < newPixels.Length; q++) {
                        newPixels[q].a = 0;
                    }
                } else {
                    for(int q = 0; q < newPixels.Length; q++) {
                        newPixels[q].a = 0;
                    }
                }
            } else {
                // Painting: fill the whole rectangle with the selected palette colour.
                newPixels[0] = colorValue[AppController.paintColorSelected];
                for(int q = 0; q < newPixels.Length; q++) {
                    newPixels[q] = newPixels[0];
                }
            }
            // All these arrays cover the same rectangle, so index i is the same pixel in each.
            Color[] colorPixel1 = maskedSpriteTexture.GetPixels(sx, sy, extWidth, extHeight);
            Color[] colorPixel2 = brushTexture.GetPixels(width, height, extWidth, extHeight);
            if(AppController.isRemover) {
                colorPixel2 = RubberTexture.GetPixels(width, height, extWidth, extHeight);
            }
            Color[] colorPixel3 = nugTexture.GetPixels(sx, sy, extWidth, extHeight);
            for(int i = 0; i < newPixels.Length; i++) {
                // Where the brush is transparent the existing pixel is kept; otherwise paint adds
                // the brush alpha to the existing alpha (0.5 over 0.3 gives 0.8 in the palette
                // colour), while the remover leaves the prepared transparent pixel.
                if(colorPixel2[i].a == 0) {
                    newPixels[i] = colorPixel1[i];
                } else if(!AppController.isRemover) {
                    newPixels[i].a = colorPixel2[i].a + colorPixel1[i].a;
                }
            }
            maskedSpriteTexture.SetPixels(sx, sy, extWidth, extHeight, newPixels);
            maskedSpriteTexture.Apply();
            break;
        case ACTION.DISAPPEAR:
            pixelUV = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
            for(int i = 0; i < brushTexture.width; i++) {
                for(int j = 0; j < brushTexture.height; j++) {
                    Vector2 newuv = new Vector2((AppController.getRWidth(pixelUV.x) - brushTexture.width / 2) + i, (AppController.getRWidth(pixelUV.y) - brushTexture.height / 2) + j);
                    // Only fully opaque brush pixels count, and the target must lie strictly
                    // inside the texture; with rounding up by CeilToInt, column 0 and row 0 are
                    // never written here.
                    if(brushTexture.GetPixel(i, j).a == 1 && newuv.x < maskedSpriteTexture.width && newuv.x > 0 && newuv.y < maskedSpriteTexture.height && newuv.y > 0) {
                        if(!isMaskColor) {
                            colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
                        } else {
                            colorPixel = maskColor;
                        }
                        // Pixels already at the target alpha are skipped, so repeated strokes over
                        // them write nothing.
                        if(colorPixel.a != newAlphaVelue) {
                            colorPixel.a = newAlphaVelue;
                            maskedSpriteTexture.SetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y), colorPixel);
                        }
                    }
                }
            }
            maskedSpriteTexture.Apply();
            break;
        }
    }
    /// <summary>
    /// Stamp with the same centre mapping as PaintIt. In APPEAR mode it copies the original
    /// texture's pixel into the copy wherever the cached brush is fully opaque, revealing the
    /// source image instead of painting a colour; its DISAPPEAR branch matches PaintIt's.
    /// </summary>
    void EatIt(Vector2 touchPos) {
        switch(action) {
        case ACTION.APPEAR:
            Vector2 pixelUV = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
            for(int i = 0; i < brushTexture.width; i++) {
                for(int j = 0; j < brushTexture.height; j++) {
                    Vector2 newuv = new Vector2((AppController.getRWidth(pixelUV.x) - brushTexture.width / 2) + i, (AppController.getRWidth(pixelUV.y) - brushTexture.height / 2) + j);
                    // Reads brushTextureColor, the cached [x, y] copy, instead of calling
                    // GetPixel.
                    if(brushTextureColor[i, j].a == 1 && newuv.x < maskedSpriteTexture.width && newuv.x > 0 && newuv.y < maskedSpriteTexture.height && newuv.y > 0) {
                        if(!isMaskColor) {
                            colorPixel = originalSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
                            maskCOlor = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
                        } else {
                            colorPixel = maskColor;
                        }
                        maskedSpriteTexture.SetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y), colorPixel);
                    }
                }
            }
            maskedSpriteTexture.Apply();
            break;
        case ACTION.DISAPPEAR:
            pixelUV = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
            for(int i = 0; i < brushTexture.width; i++) {
                for(int j = 0; j < brushTexture.height; j++) {
                    Vector2 newuv = new Vector2((AppController.getRWidth(pixelUV.x) - brushTexture.width / 2) + i, (AppController.getRWidth(pixelUV.y) - brushTexture.height / 2) + j);
                    if(brushTexture.GetPixel(i, j).a == 1 && newuv.x < maskedSpriteTexture.width && newuv.x > 0 && newuv.y < maskedSpriteTexture.height && newuv.y > 0) {
                        if(!isMaskColor) {
                            colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y));
                        } else {
                            colorPixel = maskColor;
                        }
                        if(colorPixel.a != newAlphaVelue) {
                            colorPixel.a = newAlphaVelue;
                            maskedSpriteTexture.SetPixel(Mathf.CeilToInt(newuv.x), Mathf.CeilToInt(newuv.y), colorPixel);
                        }
                    }
                }
            }
            maskedSpriteTexture.Apply();

            break;
        }
    }
    /// <summary>
    /// Allocates a new texture the size of originalSpriteTexture, makes it maskedSpriteTexture and
    /// points the SpriteRenderer at it, so later stamps draw into the new texture.
    /// </summary>
    private void DontDisAppearPreviousColour() {
        originalSprite = this.GetComponent<SpriteRenderer>().sprite;
        int width = originalSpriteTexture.width;
        int height = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(width, height, TextureFormat.ARGB32, false);
        Color[] allPixles = originalSprite.texture.GetPixels(0, 0, width, height);
        if(action == ACTION.APPEAR) {
            for(int i = 0; i < allPixles.Length; i++) {
                allPixles[i].a = 0;
            }
        }
        this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }
    /// <summary>
    /// Refreshes nugTexture and originalSpriteTexture from the sprites shown now;
    /// maskedSpriteTexture and rectPositionMin are not rebuilt and still reflect the last awake().
    /// After awake(), this renderer shows the copy's sprite unless another script has assigned a
    /// new one.
    /// </summary>
    public void changeTexture() {
        nugTexture = boundary.GetComponent<SpriteRenderer>().sprite.texture;
        Debug.Log(nugTexture.name);
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = tempSprite.texture;
    }
    #endregion
}

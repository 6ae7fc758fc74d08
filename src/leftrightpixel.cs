/*
 * Reveals this sprite left to right. Awake swaps in a same-size copy with every alpha zeroed, and
 * a coroutine copies columns of the original into it in strips of jump columns every 0.02 seconds.
 * A touch reveals the whole image at once, and nextText is activated once the shared column
 * counter i reaches PixelCount, or after a touch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class leftrightpixel : MonoBehaviour {
    public int constIncrement;
    public GameObject nextText;
    public GameObject oldText;
    public int PixelCount;
    Sprite originalSprite;
    Texture2D originalSpriteTexture;
    Texture2D originalTextureDummy;
    Texture2D maskedSprite;
    Color[] colorPixel;
    bool isCorotineRuning = true;
    int jump, i;
    void Awake() {
        CreateDummySprite();
        // jump is the strip width; for example a 400-pixel texture with constIncrement 20 gives
        // 20-column strips, so about 20 steps.
        jump = maskedSprite.width / constIncrement;
    }
    public void CreateDummySprite() {
        originalSprite = this.GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = originalSprite.texture;
        int width = originalSpriteTexture.width;
        int height = originalSpriteTexture.height;
        originalTextureDummy = new Texture2D(width, height, TextureFormat.ARGB32, false);
        Color[] allPixles = originalSprite.texture.GetPixels(0, 0, width, height);
        for(int i = 0; i < allPixles.Length; i++) {
            allPixles[i].a = 0;
        }
        originalTextureDummy.SetPixels(allPixles);
        originalTextureDummy.Apply();
        // Sprite.Create wraps originalTextureDummy, so maskedSprite below is that same texture and
        // writes through it show up in the sprite.
        this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
        maskedSprite = this.GetComponent<SpriteRenderer>().sprite.texture;
    }
    void Start() {
        if(isCorotineRuning) StartCoroutine(Pixel());
    }
    public void StartFiling() {
    }
    void Update() {
        if(i >= PixelCount) {
            nextText.SetActive(true);
        }
        if(Utility.isTouched()) {
            isCorotineRuning = false;
            showAllPixels();
            nextText.SetActive(true);
        }
    }
    IEnumerator Pixel() {
        // i is a field so Update can compare progress against PixelCount; it advances by jump
        // after each applied strip.
        for(i = 0; i <= maskedSprite.width - 1;) {
            for(int j = i; j < i + jump && j < maskedSprite.width; j++) {
                colorPixel = originalSpriteTexture.GetPixels(j, 0, 1, maskedSprite.height);
                maskedSprite.SetPixels(j, 0, 1, maskedSprite.height, colorPixel);
                this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
            }
            maskedSprite.Apply();
            yield return new WaitForSeconds(0.02f);
            i = i + jump;
            if(i > maskedSprite.width - 1) {
                break;
            }
        }
    }
    public void showAllPixels() {
        // Pixels come from the original sprite and go into originalTextureDummy, which
        // maskedSprite refers to, so the Apply uploads the full image.
        Color[] allPixles = originalSprite.texture.GetPixels(0, 0, originalSpriteTexture.width, originalSpriteTexture.height);
        this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
        maskedSprite = this.GetComponent<SpriteRenderer>().sprite.texture;
        originalTextureDummy.SetPixels(allPixles);
        maskedSprite.Apply();
    }
}

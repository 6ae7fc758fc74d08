/*
 * Clips this sprite to the outline of nug's sprite. Awake builds an RGBA texture of nug's size,
 * copies this sprite's pixels into it with alpha zeroed wherever nug is transparent, and swaps in
 * a sprite made from that texture. RemoveTexture later makes the whole masked texture transparent.
 */
using UnityEngine;

public class maskapplying : MonoBehaviour {
	bool isTextureApplied;

	Sprite originalSprite;

	Texture2D originalSpriteTexture;
	Texture2D maskedSpriteTexture;
   
	public GameObject nail;
	Texture2D nailTexture;
	public GameObject nug;

	SpriteRenderer nugSprite;

	void Awake () {
		   // The parent becomes nail and is switched on; its sprite's rect frames the new sprite.
		   nail = gameObject.transform.parent.gameObject;
		nail.SetActive (true);
		nailTexture = nug.GetComponent<SpriteRenderer>().sprite.texture;
		CreateDummySprite();
	}

	void Start () {
		
	}

	void Update () {


	}


	void ApplyColorAuto() {
		// Both arrays span nug's width × height from the origin, so this texture must be at least
		// that large and both textures must be readable. Pixel i matches in each array, so a 64×64
		// mask gives 4096 pairs.
		Color[] colorToChange = originalSpriteTexture.GetPixels(0, 0, nailTexture.width, nailTexture.height);
		Color[] getPixels = nailTexture.GetPixels(0, 0, nailTexture.width, nailTexture.height);
		
		for(int i = 0; i < colorToChange.Length; i++) {
			if(getPixels[i].a == 0) {
				colorToChange[i].a = 0;
			}
		}
		isTextureApplied = true;
		maskedSpriteTexture.SetPixels(0, 0, nailTexture.width, nailTexture.height, colorToChange);
		maskedSpriteTexture.Apply();
	}

	public void CreateDummySprite(){
		AppController.isMasked = true;
		nailTexture = nug.GetComponent<SpriteRenderer>().sprite.texture;
		originalSpriteTexture = gameObject.GetComponent<SpriteRenderer>().sprite.texture;
		originalSprite = GetComponent<SpriteRenderer>().sprite;
		Sprite nailSprite = nail.GetComponent<SpriteRenderer>().sprite; 
		nugSprite = nug.GetComponent<SpriteRenderer> ();
		int nailTextureWidth = nailTexture.width;
		int nailTextureHeight = nailTexture.height;
		maskedSpriteTexture	= new Texture2D (nailTextureWidth, nailTextureHeight, TextureFormat.RGBA32, false);

		ApplyColorAuto();
		// The pivot is centred, at 100 pixels per unit.
		GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, nailSprite.rect, new Vector2(0.5f, 0.5f), 100);
	}
	
	public void RemoveTexture() {

		if(isTextureApplied) {
			// This runs only after a mask exists; it keeps the original colours but sets every
			// alpha to 0.
			Color[] colorToChange = originalSpriteTexture.GetPixels(0, 0, nailTexture.width, nailTexture.height);

			for(int i = 0; i < colorToChange.Length; i++) {
				colorToChange[i].a = 0;
			}

			maskedSpriteTexture.SetPixels(0, 0, nailTexture.width, nailTexture.height, colorToChange);
			maskedSpriteTexture.Apply();
		}
	}

}

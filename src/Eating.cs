/*
 * Bites holes in this object's sprite where the player taps. Awake swaps in a sprite built on a
 * new ARGB32 copy of the renderer's texture, so pixel edits never reach the source asset. While
 * AppController.isEating is set, Update hit-tests a touch begin or a mouse press against this
 * object's collider and passes the screen point to EatIt, which clears alpha under the
 * dummyTexture stamp. The detected flag guards against repeat bites, and OnDestroy frees the copy.
 */
using UnityEngine;

public class Eating : MonoBehaviour {

	public Texture2D dummyTexture;
	private Sprite originalSprite;
	private Texture2D originalSpriteTexture;
	private Texture2D originalTextureDummy;
	private Texture2D maskedTexture;
	private Sprite dummySprite;
	private Color colorPixel;
	private bool detected;
	void Awake(){
		CreateDummySprite();
	}

	public void CreateDummySprite(){
		originalSprite =  GetComponent<SpriteRenderer>().sprite;
       
        originalSpriteTexture = originalSprite.texture;
       
        int width = originalSpriteTexture.width;
        int height = originalSpriteTexture.height;
        Debug.Log("Width : " + width + " - Height : " + height + " dsaa " + originalSprite.rect);
        originalTextureDummy = new Texture2D(width,height, TextureFormat.ARGB32, false);
        Color[] originalPixels = originalSprite.texture.GetPixels(0,0,width,height); 
        originalTextureDummy.SetPixels(originalPixels);
        originalTextureDummy.Apply();

        // The copy has the full texture's size, so reusing the original rect selects the same
        // region; the pivot is centered at 100 pixels per unit.
        GetComponent<SpriteRenderer>().sprite = dummySprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(0.5f,0.5f), 100);

         // This is the same copy the new sprite draws, so EatIt's edits show on screen.
         maskedTexture =  GetComponent<SpriteRenderer>().sprite.texture;
        Debug.Log("Width : " + maskedTexture.width + " - Height : " + maskedTexture.height);
	}

	// The engine does not free the copy and its sprite with this object.
	void OnDestroy(){
		Destroy(dummySprite);
		Destroy(originalTextureDummy);
	}
	
	// Update is called once per frame
	void Update () {
		if(AppController.isEating) {
			if (Input.touchCount == 1) {
					Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					Vector2 touchPos2D = new Vector2(touchPos.x, touchPos.y);
					if (Input.GetTouch(0).phase == TouchPhase.Began) {
							if(!detected) {
							Collider2D[] collider2Ds = Physics2D.OverlapPointAll(touchPos2D);
							for (int i = 0; i < collider2Ds.Length; i++) {
								
									if (collider2Ds[i] == GetComponent<Collider2D>()) {
											Debug.Log("I found you" + transform.name);
											EatIt(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
											detected = true;
											break;
									}
							}
							}
					}
					
					if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) {
						if(detected) {
							detected = false;
						}
					}
			}
			else {
				detected = false;
			}
			if(Input.GetMouseButtonDown(0) && Application.platform != RuntimePlatform.Android) {
				Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 touchPos2D = new Vector2(touchPos.x, touchPos.y);
				if(!detected ) {
						Collider2D[] collider2Ds = Physics2D.OverlapPointAll(touchPos2D);
						for (int i = 0; i < collider2Ds.Length; i++) {
							
								if (collider2Ds[i] == GetComponent<Collider2D>()) {
										Debug.Log("I found you" + transform.name);
										EatIt(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
										break;
								}
						}
						// Set even when no collider matched, unlike the touch branch, which sets
						// it only on a hit.
						detected = true;
				}
			}
			else {
				detected = false;
			}
		}
		
	}

	void EatIt(Vector2 touchPos) {
		Debug.Log("EatIt");
		Vector2 spritePosOnScreen = Camera.main.WorldToScreenPoint(transform.position);
		// Example: a center of (400,300), with getMWidth and getMHeight giving 200 and 160, puts
		// the bottom-left at (300,220); a tap at (350,260) is then (50,40) from that corner.
		Vector2 imageBottomLeft = new Vector2(spritePosOnScreen.x-AppController.getMWidth(maskedTexture.width)/2, spritePosOnScreen.y-AppController.getMHeight(maskedTexture.height)/2);
		Vector2 touchPosRelativeToSprite = new Vector2(touchPos.x-imageBottomLeft.x, touchPos.y-imageBottomLeft.y);
		 for (int x = 0; x < dummyTexture.width; x++) {
					for (int y = 0; y < dummyTexture.height; y++) {
							// The stamp is centered on the tap after conversion by getRWidth and
							// getRHeight; with a 32-wide stamp and getRWidth giving 64, x runs
							// from 48 to 79.
							Vector2 maskedTexCoord = new Vector2(AppController.getRWidth(touchPosRelativeToSprite.x) - dummyTexture.width/2 + x, 
			AppController.getRHeight(touchPosRelativeToSprite.y) - dummyTexture.height/2 + y);
							
							// Only transparent stamp pixels bite, and the strict bounds skip row
							// and column 0 as well as anything past the texture edge; the pixel
							// keeps its RGB.
							if (dummyTexture.GetPixel(x, y).a == 0 && (maskedTexCoord.x <maskedTexture.width && maskedTexCoord.x> 0)  && (maskedTexCoord.y <maskedTexture.height && maskedTexCoord.y> 0)) {
									colorPixel  = maskedTexture.GetPixel(Mathf.FloorToInt(maskedTexCoord.x),Mathf.FloorToInt(maskedTexCoord.y));
									colorPixel.a = 0;
									maskedTexture.SetPixel(Mathf.FloorToInt(maskedTexCoord.x),Mathf.FloorToInt(maskedTexCoord.y),colorPixel);
							} 
					}
			}

			// Uploads every edit once, after both loops.
			maskedTexture.Apply();
	}
}

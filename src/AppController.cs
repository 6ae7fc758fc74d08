/*
 * Holds game-wide state in static fields that other components read and write directly, and
 * converts lengths between a 1280 by 720 reference layout and the actual screen size. The getM
 * methods scale reference units up to screen pixels and the getR methods scale screen pixels back,
 * so a value passed through one and then its partner returns to where it started.
 */
using System.Collections;
using UnityEngine;

public class AppController : MonoBehaviour
{
	public static int CurentHandNumber;

	public static int paintColorSelected = 0;

	public static int boardSelected = 0;

	public static bool isFirstTime = true;

	public static int sketchSelected = -1;

	public static ArrayList allStickersspawned = new ArrayList();

	public static Color colorSelected = new Color(0f, 1f, 42f / 255f, 1f);

	public static int[] allDressItems = new int[6];

	public static int selectedLevel = 1;

	public static bool isMusic = true;

	public static bool isSound = true;

	public static bool chartBoostShow = false;

	public static bool chartBoostMainMenu = false;

	public static bool chartBoost = false;

	public static bool isScroller = false;

	public static bool _isDialogue = false;

	public static float AdTimer = 0f;

	public static bool isStaticChart = false;

	public static bool isDialogue = false;

	public static bool showPurchaseDialogue = false;

	public static bool isReadyToPaint = true;

	public static int isPurchased = 0;

	public static bool isRemover = false;

	public static int[] allFishItems = new int[5];

	public static int[] allFishItemchk = new int[5];

	public static int gamePlayed = 1;

	public static int toPlay = 1;

	public static bool isMainGemSelected;

	public static int mainGemShapeSelected;

	public static int crownSelected;

	public static bool isEating = false;

	public static int alreadyRated = 0;

	public static bool isMasked;

	public static bool isneklace;

	public static bool isFloodFIll;

	public static int murmetSelected;

	public static bool paintingDone;

	public static bool allItemSpawns;

	public static bool isMagicStick;

	public static GameObject colorObj;

	public static bool isEyeDone;

	public static Vector2 offset;

	public static Vector3 initialPosition;

	/// <summary>
	/// Reference width to screen pixels: on a 1920-wide screen, 640 is 50 percent of 1280 and
	/// becomes 960.
	/// </summary>
	public static float getMWidth(float pWidth)
	{
		float percent = pWidth * 100f / 1280f;
		return percent / 100f * Screen.width;
	}

	/// <summary>
	/// Same scaling for heights against 720: on a 1080-high screen, 360 becomes 540.
	/// </summary>
	public static float getMHeight(float pHeight)
	{
		float percent = pHeight * 100f / 720f;
		return percent / 100f * Screen.height;
	}

	/// <summary>
	/// Inverse of getMWidth: on a 1920-wide screen, 960 screen pixels map back to 640 reference
	/// units.
	/// </summary>
	public static float getRWidth(float pWidth)
	{
		float percent = pWidth * 100f / Screen.width;
		return percent / 100f * 1280f;
	}

	public static float getRHeight(float pHeight)
	{
		float percent = pHeight * 100f / Screen.height;
		return percent / 100f * 720f;
	}
}

/*
 * Holds game-wide state in static fields, so values persist across scene loads without any
 * instance. This covers the chosen character and surgery, the coin total, and the flags, counters
 * and opacity values of each treatment step. resetAllVariables puts the treatment-step fields back
 * to their starting values. It leaves the names, CharacterSelect, SurgeryNumber, MiniGameCallFrom,
 * clickCount and TotalCoins untouched.
 */
using UnityEngine;
public class StaticVariables : MonoBehaviour {

	/// <summary>
	/// Indexed with CharacterSelect - 1 by the story screen, so CharacterSelect must stay between 1
	/// and 3.
	/// </summary>
	public static string[] namesArray = {"Anna","Sarah","Alice"};
	public static int CottonBloodCount = 0;
	public static int BrokenGlassCount = 0;
	public static int PlasterCount = 0;
	public static bool InjectionFillingReady = false;
	public static bool BlanketForwardMove = false;

	public static int CottonCleanCount = 0;
	public static int SprayCleanCount = 0;
	/// <summary>
	/// These alpha values start at 1.0 while oitmentOpacity starts at 0.0; resetAllVariables
	/// restores exactly these starting values.
	/// </summary>
	public static float injuryAlpha1 = 1.0f;
	public static float injuryAlpha2 = 1.0f;
	public static float injuryAlpha3 = 1.0f;
	public static float injuryAlpha4 = 1.0f;

	public static float dirtAlpha1 = 1.0f;
	public static float dirtAlpha2 = 1.0f;
	public static float dirtAlpha3 = 1.0f;
	public static float dirtAlpha4 = 1.0f;

	public static float oitmentOpacity = 0.0f;


	public static bool oitmentBool = false;
	public static bool knifeBool = false;
	public static bool scissor1Bool = false;
	public static bool scissor2Bool = false;
	public static bool cameraBool = false;
	public static bool canBandageBool = false;

	public static bool stichBool1 = false;
	public static bool stichBool2 = false;
	public static bool stichBool3 = false;
	public static bool stichBool4 = false;
	/// <summary>
	/// Only canStich1 of the four starts true, and resetAllVariables restores that same pattern.
	/// </summary>
	public static bool canStich1 = true;
	public static bool canStich2 = false;
	public static bool canStich3 = false;
	public static bool canStich4 = false;

	public static bool bone1Surgery = false;
	public static bool bone2Surgery = false;
	public static bool bone3Surgery = false;

	public static bool dropperCollide = false;
	/// <summary>
	/// Not cleared by resetAllVariables, so it keeps its count across resets.
	/// </summary>
	public static int clickCount = 0;


	/// <summary>
	/// 1-based; StoryScript picks the character, popup, story text and sprite folder from it.
	/// </summary>
	public static int CharacterSelect = 1;
	public static int SurgeryNumber = 2;

	public static int MiniGameCallFrom = 0;//0 for beginning,1 for middle and 2 for end

	//Throat Variables
	//Laser
	public static float laserDirtThroat1 = 1.0f;
	public static float laserDirtThroat2 = 1.0f;
	public static bool laserBool1Throat = false;
	public static bool laserBool2Throat = false;
	//medicinedropper
	public static float dropperDirtThroat1 = 1.0f;
	public static float dropperDirtThroat2 = 1.0f;
	public static float dropperDirtThroat3 = 1.0f;
	public static bool isBugAttached = false;
	public static bool dropperDirtBool1 = false;
	public static bool dropperDirtBool2 = false;
	public static bool dropperDirtBool3 = false;
	public static bool dropperCollideThroat = false;

	//pills
	public static float dropperDirt1Alpha = 1f;
	public static float dropperDirt2Alpha = 1f;
	public static float dropperDirt3Alpha = 1f;

	//liquid
	public static  int dropperCount = 0;
	public static bool sadAnimationBool = false;
	public static bool smileAnimationBool = false;

	/// <summary>
	/// Not set here, so it starts at 0, and resetAllVariables never clears it.
	/// </summary>
	public static int TotalCoins;
	public static float coinRewardAlpha = 0.0f;

	/// <summary>
	/// Static fields keep their values between scenes, so this method is what returns the treatment
	/// state to its start; nothing in this class calls it automatically.
	/// </summary>
	public static void resetAllVariables()
	{
		injuryAlpha1 = 1.0f;
		injuryAlpha2 = 1.0f;
		injuryAlpha3 = 1.0f;
		injuryAlpha4 = 1.0f;

		dirtAlpha1 = 1.0f;
		dirtAlpha2 = 1.0f;
		dirtAlpha3 = 1.0f;
		dirtAlpha4 = 1.0f;

		CottonBloodCount = 0;
		BrokenGlassCount = 0;
		PlasterCount = 0;
		InjectionFillingReady = false;
		BlanketForwardMove = false;
		CottonCleanCount = 0;
		SprayCleanCount = 0;
		oitmentOpacity = 0.0f;


		oitmentBool = false;
		knifeBool = false;
		scissor1Bool = false;
		scissor2Bool = false;
		cameraBool = false;
		canBandageBool = false;

		stichBool1 = false;
		stichBool2 = false;
		stichBool3 = false;
		stichBool4 = false;

		bone1Surgery = false;
		bone2Surgery = false;
		bone3Surgery = false;
		canStich1 = true;
		canStich2 = false;
		canStich3 = false;
		canStich4 = false;
		dropperCollide = false;

		//Throat
		//laser
		laserDirtThroat1 = 1.0f;
		laserDirtThroat2 = 1.0f;

		//dropper
		dropperDirtThroat1 = 1.0f;
		dropperDirtThroat2 = 1.0f;
		dropperDirtThroat3 = 1.0f;
		isBugAttached = false;

		dropperDirtBool1 = false;
		dropperDirtBool2 = false;
		dropperDirtBool3 = false;
		dropperCollideThroat = false;

		//ResetLaser
		laserBool1Throat = false;
		laserBool2Throat = false;

		//ResetDropper
		isBugAttached = false;
		dropperDirtBool1 = false;
		dropperDirtBool2 = false;
		dropperDirtBool3 = false;

		//pills
		dropperDirt1Alpha = 1f;
		dropperDirt2Alpha = 1f;
		dropperDirt3Alpha = 1f;

		dropperCollideThroat = false;

		dropperCount = 0;
		sadAnimationBool = false;
		smileAnimationBool = false;
		coinRewardAlpha = 0f;

	}
}

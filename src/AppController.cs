/// <summary>
/// The game's state, shared by the scenes' scripts. A fresh start holds what GoBack restores.
/// </summary>
public class AppController {

	public static bool chartBoostShow = false;		// set by the ad code, which is not part of this project
	public static bool chartBoostMainMenu = false;
	public static bool isSound = true;
	public static bool isVolume = true;
	public static bool isFunctional = true;

	public static int ButtonsNumber = 1;
	public static int ButtonsNumber2 = 1;
	public static int ButtonsNumber3 = 1;			// the bath's step: 1 shower, 2 shampoo, 3 soap, 4 towel
	public static bool buttonClicked = false;		// blocks the bath's buttons while a step runs
	public static int check = 0;					// 4 marks the shower's rinse pass
	public static int selectionNumber = 0;			// the chosen baby, 0 to 3

	public static bool fullkapra = false;
	public static bool halfkapra = false;
	public static bool one = false;
	public static bool two = false;
	public static bool three = false;
	public static bool four = false;
	public static bool five = false;
	public static bool six = false;
}

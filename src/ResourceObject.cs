/*
 * Holds the path strings that name popup, dialog and effect objects under an Objects folder and
 * textures under a Textures folder, so every caller shares one constant for each asset instead of
 * repeating the text.
 */
using UnityEngine;

public class ResourceObject : MonoBehaviour
{
    public static string levelLogoObject = "Objects/Level Logo";
    public static string levelObject = "Objects/Level";
    public static string messageBoxObject = "Objects/Message Box";
    public static string purchaseMessageBoxObject = "Objects/Purchase Message Box";
    public static string buttonPopupObject = "Objects/Button Popup";
    public static string infoPopupObject = "Objects/Info Popup";
    public static string messageButtonObject = "Objects/Message Button";
    public static string checkHintPopup = "Objects/Check Hint Popup";
    public static string watchAdsPopop = "Objects/Watch Ads Popup";
    public static string dialogBox = "Objects/DialogBox";
    public static string rateUsDialog = "Objects/RateUsDialog";
    public static string quitDialog = "Objects/QuitGame";
    public static string resetGame = "Objects/ResetGame";
    public static string popUpRemoveLetterObject = "Objects/Remove Letter PopUp";
    public static string popUpShowHintLetterObject = "Objects/Show Hint PopUp";
    public static string popUpPassLogoObject = "Objects/Pass Logo PopUp";
    public static string wrongAnswerMessageObject = "Objects/Message Box Wrong Answer";
    public static string lockedStageDialogBox = "Objects/DialogBox Locked Stage";
    /// <summary>
    /// The two star paths end in an underscore, so they are prefixes that callers complete and not
    /// full paths.
    /// </summary>
    public static string logoStar = "Textures/Star_";
    public static string logoStarComplete = "Textures/Star_complete_";
    public static string selectedLetterButton = "Textures/selected_letter_button";
    public static string earnCoinEffectObject = "Objects/CoinGetEffect";
}

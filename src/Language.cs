/*
 * Holds every user-facing text string and a set of key and name strings as public static fields,
 * so any script can read them as Language.textX without an instance. The same texts are also
 * exposed through read-only instance properties reached via the singleton, such as
 * Language.instance.TextShop. Awake keeps the first Language that wakes as that singleton and
 * keeps it across scene loads. Each property reads its static field at call time with no cache. So
 * assigning a new value to a static field changes what the matching property returns on its next
 * read.
 */
using UnityEngine;

public class Language : MonoBehaviour
{
    /// <summary>
    /// Filled by the first Awake to run and null before that. Code such as the shop scene reads
    /// texts through Language.instance, so a scene that runs it before any Language has awakened
    /// gets a NullReferenceException.
    /// </summary>
    public static Language instance;
    /// <summary>
    /// The text fields are public, static and not readonly, so any script can overwrite them at
    /// runtime. Every later read, through the field or through the matching property, then returns
    /// the new value.
    /// </summary>
    public static string textLevel = "Level";
    public static string textWrongAnswer = "Wrong Answer";
    public static string textLogoHintShowClue1 = "Show clue sentence of the answer!";
    public static string textLogoHintShowClue2 = "Show second clue sentence of the answer!";
    public static string textLogoHintBomb = "Remove letters which are not part of the solution!";
    public static string textLogoHintShowLetter = "Show a correct letter!";
    public static string textLogoSkipRiddle = "Show full answer!";
    /// <summary>
    /// The % is literal text. No member of this class replaces it with a number, so whatever
    /// displays the string has to do that itself.
    /// </summary>
    public static string textLogoCostHint = "Cost: % coins";
    public static string textNoMatchingLetters = "No matching letters";
    public static string textPleaseRemoveLetter = "Please remove one letter";
    /// <summary>
    /// Carries the same literal % as textLogoCostHint, unchanged by this class.
    /// </summary>
    public static string textPointPlus = "Points: +%";
    /// <summary>
    /// Also holds a literal %, returned as-is by TextLevelLocked.
    /// </summary>
    public static string textLevelLocked = "Complete % to unlock";
    public static string textLoading = "Loading";

    /// <summary>
    /// The amount in this title and in textCheckHintDescription is fixed text. The shop's
    /// watch-video label instead builds its amount from Configure.instance.watchVideoHint.
    /// </summary>
    public static string textCheckHintTitle = "Gain: 10 Coin";
    public static string textCheckHintTitle_NotEnoughCoins = "Not Enough Coins!";
    /// <summary>
    /// The embedded \n splits the text onto two lines in a UI Text, as do the \n in
    /// textRateUsDescription and textResetStagesDescription.
    /// </summary>
    public static string textCheckHintDescription = "Watch a video to\nget 10 free coin";
    public static string textNoInternetDescription = "Please check your internet connection and try again.";
    public static string textLevelLockedDescription = "To unlock this question, please complete all the previous questions";
    public static string textRateUsDescription = "Do you like this game?\nPlease rate us 5-star in google play";
    public static string textFailToShowAds = "Failed to show Video Ad. Try again later.";
    public static string textAdSkipped = "The ad was skipped before reaching the end. No coin rewarded.";
    public static string textAdNotReady = "Rewarded video is not ready. Try again later.";

    public static string textPlay = "Play";
    public static string textMultiplayer = "Multiplayer";
    public static string textShop = "Shop";
    public static string textOptions = "Options";
    public static string textResetStages = "Reset All Stages";
    public static string textResetStagesDescription = "Are you sure you want to \nreset all stages?";

    public static string textLevels = "Levels";
    public static string textPoints = "Points";
    public static string textLogos = "Logos";

    public static string textStart = "Start";
    public static string textClose = "Close";
    public static string textCancel = "Cancel";
    public static string textOK = "OK";
    public static string textYES = "YES";
    public static string textRateUs = "Rate Us";
    public static string textLater = "Later";
    public static string textChooseLetter = "Choose letter or";

    public static string textHintsPack = "Coins pack";
    public static string textHints = "Coins";
    public static string textFreeHints = "Free Coins";
    public static string textWatchVideo = "Watch video";
    /// <summary>
    /// The shop puts this in front of each pack price. For example, a configured cost of 2 is shown
    /// as "$2".
    /// </summary>
    public static string textDollarSign = "$";

    public static string textSignInWithGoogle = "Sign in with Google";
    public static string textQuickMatch = "Quick Match";
    public static string textSendInvitation = "Invite Friends";
    public static string textInbox = "Invitations";
    public static string textSignOut = "Sign Out";
    public static string textCorrectAnswer = "Correct answer!";
    public static string textYou = "You";
    public static string textOpponent = "Opponent";
    public static string textWaitingOpponent = "Waiting for opponent";
    /// <summary>
    /// This text ends in a colon and textGetNewHint ends in ": ", so a number appended directly
    /// reads naturally, for example "Nice! You get coins : 20".
    /// </summary>
    public static string textHintBonus = "Coin bonus:";
    public static string textYouWin = "You Win!";
    public static string textDraw = "Draw!";
    public static string textYouLose = "You Lose!";
    public static string textReady = "Ready!";
    public static string textAccept = "Accept";
    public static string textDecline = "Decline";
    public static string textSomeone = "Someone";
    /// <summary>
    /// Begins in lower case with no leading space, so it is not a full sentence on its own.
    /// </summary>
    public static string textInvitationPanel = "is challenging you to a quiz.";

    public static string textGetNewHint = "Nice! You get coins : ";

    public static string textPurchaseSuccessful = "Thank you. Your purchase was successful.";

    public static string textSoundOn = "Sound On";
    public static string textSoundOff = "Sound Off";
    public static string textVibrateOn = "Vibrate On";
    public static string textVibrateOff = "Vibrate Off";

    /// <summary>
    /// SoundManager uses these two as PlayerPrefs keys and plays sound or vibrates only when the
    /// stored int is 1. Changing either string makes earlier saved settings unreadable under the
    /// new key.
    /// </summary>
    public static string stringSoundOn = "SoundOn";
    public static string stringVibrateOn = "VibrateOn";
    /// <summary>
    /// Like the two keys above, these contain no spaces. No instance property exposes them, so they
    /// are reachable only as static fields.
    /// </summary>
    public static string stringTopBarIconHint = "TopBarIconHint";
    public static string stringLastInterstitialLogo = "LastInterstitialLogo";
    public static string stringIsRatedApp = "IsRatedApp";

    /// <summary>
    /// This group and the groups below have no instance property either. They are read only as
    /// Language.fileName, Language.logoID and so on.
    /// </summary>
    public static string fileName = "data.txt";
    public static string hint = "Hint";
    public static string logos = "Logos";

    /// <summary>
    /// Key or name strings for per-logo values. Their exact spelling is what matches, so renaming
    /// one changes which entry it refers to.
    /// </summary>
    public static string logoID = "Logo_ID";
    public static string logoStatus = "Logo_Status";
    public static string logoHint1Status = "Logo_Hint_1_Status";
    public static string logoHint2Status = "Logo_Hint_2_Status";
    public static string logoLetters = "Logo_Letters";
    public static string logoSuggestionLetters = "Logo_Suggestion_Letters";
    public static string logoDataVersion = "Logo_Data_Version";
    public static string logoStar = "Logo_Star";

    /// <summary>
    /// The two status values, spelled with a capital first letter; anything comparing against them
    /// must match that spelling exactly.
    /// </summary>
    public static string statusOpen = "Open";
    public static string statusClosed = "Closed";


    /// <summary>
    /// Runs before Start on every Language in a scene. This keeps exactly one referenced instance
    /// even when a later scene contains another Language object.
    /// </summary>
    void Awake()
	{
		// The first Language to wake becomes the shared instance, and later ones never replace it.
		if(instance == null) //if the instance is null then store this object to instance variable
		{
			instance = this;
		}
		else if(instance != null) // else if instance is already there then destroy all the existing instances except the one that is there in the instance variable
		{
			// A later duplicate removes its whole GameObject, together with any other components
			// on it, and the first instance stays in place. Unity carries out Destroy at the end
			// of the frame.
			Destroy(this.gameObject);
		}

		// Keeps the singleton's GameObject alive when a new scene loads, so Language.instance
		// stays valid in every scene after the first.
		DontDestroyOnLoad(this.gameObject);
	}

    /// <summary>
    /// Every property in this class follows the same shape: a getter only, returning the static
    /// field with the same name in lower camel case.
    /// </summary>
    public string TextLevel
    {
        get
        {
            return textLevel;
        }
    }

    public string TextWrongAnswer
    {
        get
        {
            return textWrongAnswer;
        }
    }

    public string TextLogoHintShowClue1
    {
        get
        {
            return textLogoHintShowClue1;
        }
    }

    public string TextLogoHintShowClue2
    {
        get
        {
            return textLogoHintShowClue2;
        }
    }

    public string TextLogoHintBomb
    {
        get
        {
            return textLogoHintBomb;
        }
    }

    public string TextLogoHintShowLetter
    {
        get
        {
            return textLogoHintShowLetter;
        }
    }

    public string TextLogoSkipRiddle
    {
        get
        {
            return textLogoSkipRiddle;
        }
    }

    public string TextLogoCostHint
    {
        get
        {
            return textLogoCostHint;
        }
    }

    public string TextNoMatchingLetters
    {
        get
        {
            return textNoMatchingLetters;
        }
    }

    public string TextPleaseRemoveLetter
    {
        get
        {
            return textPleaseRemoveLetter;
        }
    }

    public string TextPointPlus
    {
        get
        {
            return textPointPlus;
        }
    }

    public string TextLevelLocked
    {
        get
        {
            // Returns the text with its % placeholder still in it, the same as TextLogoCostHint
            // and TextPointPlus.
            return textLevelLocked;
        }
    }    

    public string TextLoading
    {
        get
        {
            return textLoading;
        }
    }

    public string TextCheckHintTitle
    {
        get
        {
            return textCheckHintTitle;
        }
    }

    public string TextCheckHintTitle_NotEnoughCoins
    {
        get
        {
            return textCheckHintTitle_NotEnoughCoins;
        }
    }

    public string TextCheckHintDescription
    {
        get
        {
            return textCheckHintDescription;
        }
    }

    public string TextNoInternetDescription
    {
        get
        {
            return textNoInternetDescription;
        }
    }

    public string TextLevelLockedDescription
    {
        get
        {
            return textLevelLockedDescription;
        }
    }

    public string TextRateUsDescription
    {
        get
        {
            return textRateUsDescription;
        }
    }

    public string TextFailToShowAds
    {
        get
        {
            return textFailToShowAds;
        }
    }

    public string TextAdSkipped
    {
        get
        {
            return textAdSkipped;
        }
    }

    public string TextAdNotReady
    {
        get
        {
            return textAdNotReady;
        }
    }

    public string TextPlay
    {
        get
        {
            return textPlay;
        }
    }

    public string TextMultiplayer
    {
        get
        {
            return textMultiplayer;
        }
    }

    public string TextShop
    {
        get
        {
            return textShop;
        }
    }

    public string TextOptions
    {
        get
        {
            return textOptions;
        }
    }

    public string TextResetStages
    {
        get
        {
            return textResetStages;
        }
    }

    public string TextResetStagesDescription
    {
        get
        {
            return textResetStagesDescription;
        }
    }

    public string TextLevels
    {
        get
        {
            return textLevels;
        }
    }

    public string TextPoints
    {
        get
        {
            return textPoints;
        }
    }

    public string TextLogos
    {
        get
        {
            return textLogos;
        }
    }

    public string TextStart
    {
        get
        {
            return textStart;
        }
    }

    public string TextClose
    {
        get
        {
            return textClose;
        }
    }

    public string TextCancel
    {
        get
        {
            return textCancel;
        }
    }

    public string TextOK
    {
        get
        {
            return textOK;
        }
    }

    public string TextYES
    {
        get
        {
            return textYES;
        }
    }

    /// <summary>
    /// TextLater and TextRateUs appear in the reverse order of their fields; since each returns its
    /// own field, the order makes no difference.
    /// </summary>
    public string TextLater
    {
        get
        {
            return textLater;
        }
    }

    public string TextRateUs
    {
        get
        {
            return textRateUs;
        }
    }

    public string TextChooseLetter
    {
        get
        {
            return textChooseLetter;
        }
    }

    public string TextHintsPack
    {
        get
        {
            return textHintsPack;
        }
    }

    public string TextHints
    {
        get
        {
            return textHints;
        }
    }

    public string TextFreeHints
    {
        get
        {
            return textFreeHints;
        }
    }

    public string TextWatchVideo
    {
        get
        {
            return textWatchVideo;
        }
    }

    public string TextDollarSign
    {
        get
        {
            // Used by ShopSceneController as a prefix on each pack price label.
            return textDollarSign;
        }
    }

    public string TextSignInWithGoogle
    {
        get
        {
            return textSignInWithGoogle;
        }
    }

    public string TextQuickMatch
    {
        get
        {
            return textQuickMatch;
        }
    }

    public string TextSendInvitation
    {
        get
        {
            return textSendInvitation;
        }
    }

    public string TextInbox
    {
        get
        {
            return textInbox;
        }
    }

    public string TextSignOut
    {
        get
        {
            return textSignOut;
        }
    }

    public string TextCorrectAnswer
    {
        get
        {
            return textCorrectAnswer;
        }
    }

    public string TextYou
    {
        get
        {
            return textYou;
        }
    }

    public string TextOpponent
    {
        get
        {
            return textOpponent;
        }
    }

    public string TextWaitingOpponent
    {
        get
        {
            return textWaitingOpponent;
        }
    }

    public string TextHintBonus
    {
        get
        {
            return textHintBonus;
        }
    }

    public string TextYouWin
    {
        get
        {
            return textYouWin;
        }
    }

    public string TextDraw
    {
        get
        {
            return textDraw;
        }
    }

    public string TextYouLose
    {
        get
        {
            return textYouLose;
        }
    }

    public string TextReady
    {
        get
        {
            return textReady;
        }
    }

    public string TextAccept
    {
        get
        {
            return textAccept;
        }
    }

    public string TextDecline
    {
        get
        {
            return textDecline;
        }
    }

    public string TextSomeone
    {
        get
        {
            return textSomeone;
        }
    }

    public string TextInvitationPanel
    {
        get
        {
            return textInvitationPanel;
        }
    }

    public string TextGetNewHint
    {
        get
        {
            return textGetNewHint;
        }
    }

    public string TextPurchaseSuccessful
    {
        get
        {
            return textPurchaseSuccessful;
        }
    }

    /// <summary>
    /// These four are the labels for the sound and vibrate settings. The stored on/off state lives
    /// under the separate stringSoundOn and stringVibrateOn keys.
    /// </summary>
    public string TextSoundOn
    {
        get
        {
            return textSoundOn;
        }
    }

    public string TextSoundOff
    {
        get
        {
            return textSoundOff;
        }
    }

    public string TextVibrateOn
    {
        get
        {
            return textVibrateOn;
        }
    }

    public string TextVibrateOff
    {
        get
        {
            return textVibrateOff;
        }
    }
}

using UnityEngine;

public enum QUIZ_TYPE
{
    NONE,
    LOGO_QUIZ,
    SLOGAN_QUIZ,
    MINIMALIST_QUIZ,
    EXPERT_QUIZ
}

public enum LANGUAGE
{
    ENGLISH,
    FRENCH,
    GERMAN,
    SPANISH,
    PORTUGESE
}

/// <summary>
/// Game settings set in the inspector: the starting coins, the language, the shop's rewards and
/// packs, and the levels of each quiz type, which match the question files under Resources.
/// </summary>
public class Configure : MonoBehaviour
{
    //------------------------------------------
    // STATIC VARIABLE
    //------------------------------------------

    public static Configure instance = null;

    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    // Game
    [Header("Game")]
    public int defaultHintNumber = 50;
    public LANGUAGE appLanguage = LANGUAGE.ENGLISH;

    // Shop: the coins of each pack and its price in dollars
    [Header("Shop")]
    public int watchVideoHint = 10;
    public int hintPack1Hint = 100;
    public float hintPack1Cost = 0.99f;
    public int hintPack2Hint = 300;
    public float hintPack2Cost = 1.99f;
    public int hintPack3Hint = 1000;
    public float hintPack3Cost = 4.99f;
    public int hintPack4Hint = 2500;
    public float hintPack4Cost = 9.99f;

    // Levels: the logos in each level of the logo quiz, and the open logos that each level needs
    [Header("Levels")]
    public int[] logoQuizLevelLogoCount = { 2, 1 };
    public int[] levelRequireLogoCount = { 0, 1 };

    //------------------------------------------
    // CONSTRUCTOR
    //------------------------------------------

    void Awake()
    {
        if (instance == null) //if the instance is null then store this object to instance variable
        {
            instance = this;
        }
        else if (instance != null) // else if instance is already there then destroy all the existing instances except the one that is there in the instance variable
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    //------------------------------------------
    // PUBLIC FUNCTIONS
    //------------------------------------------

    public int GetLevelCount(QUIZ_TYPE type)
    {
        return GetLevelLogoCounts(type).Length;
    }

    /// <summary>
    /// The number of logos in a level; 0 for a level that the quiz type does not have.
    /// </summary>
    public int GetLevelLogoCount(QUIZ_TYPE type, int level)
    {
        int[] levelLogoCount = GetLevelLogoCounts(type);

        if (level < 1 || level > levelLogoCount.Length)
        {
            return 0;
        }

        return levelLogoCount[level - 1];
    }

    public int GetLevelRequireLogoCount(int level)
    {
        return levelRequireLogoCount[level - 1];
    }

    //------------------------------------------
    // PRIVATE FUNCTIONS
    //------------------------------------------

    private int[] GetLevelLogoCounts(QUIZ_TYPE type)
    {
        // Only the logo quiz has question files; the other quiz types have no levels.
        if (type == QUIZ_TYPE.LOGO_QUIZ)
        {
            return logoQuizLevelLogoCount;
        }

        return new int[0];
    }
}

/*
 * Loads the data for one quiz item from a text asset under Resources into public fields that other
 * scripts read. The asset is found by a path built from quizType, level and a logo number. The
 * caller sets quizType and level first and then calls LoadLogoInfo. LoadLogoFromFile clears the
 * previous item's values and then parses "KEY: value" lines into them. GetLogoTexturePath uses the
 * same quizType and level to build a separate folder path under "Quizzes/".
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelLoader : MonoBehaviour
{
    //------------------------------------------
    // STATIC VARIABLE
    //------------------------------------------

    public static LevelLoader instance = null;

    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    // Level Info
    [Header("Level Info")]
    public QUIZ_TYPE quizType;
    /// <summary>
    /// Together with quizType, this level and the logo field below pick the file to load. If either
    /// is 0, GetLogoInfoPath returns an empty path.
    /// </summary>
    public int level = 0;
    public int logo = 0;

    // Logo Info
    [Header("Logo Info")]
    public string hintClue1 = "";
    public string hintClue2 = "";
    public string url = "";
    public string logoImage = "";
    public int star = 0;
    public int version = 0;

    // Level Status
    [Header("Level Status")]
    public bool multiplayerMode = false;

    /// <summary>
    /// Filled in order from the LOGO TEXT line, with one entry for each "|"-separated part. Blank
    /// parts are kept as empty strings so positions are not lost.
    /// </summary>
    public List<string> logoTexts = new List<string>();
    /// <summary>
    /// Filled from the ENABLE TEXT line: 0 for a part that is exactly "0", and 1 for anything else.
    /// </summary>
    public List<int> enableTexts = new List<int>();

    //------------------------------------------
    // CONSTANT VARIABLES
    //------------------------------------------

    private string strQuizType = "QUIZ TYPE: ";
    private string strLevel = "LEVEL: ";
    private string strLogo = "LOGO: ";
    private string strHintClue1 = "HINT CLUE 1: ";
    private string strHintClue2 = "HINT CLUE 2: ";
    private string strURL = "URL: ";
    private string strLogoImage = "LOGO IMAGE: ";
    private string strLogoText = "LOGO TEXT: ";
    private string strEnableText = "ENABLE TEXT: ";
    private string strStar = "STAR: ";
    private string strVersion = "VERSION: ";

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

    public void LoadLogoInfo(int myLogo = 0)
    {
        // Resources.Load takes the path without a file extension, which is why GetLogoInfoPath
        // builds a path with none.
        TextAsset txt = (TextAsset)Resources.Load(GetLogoInfoPath(myLogo), typeof(TextAsset));

        if (txt != null)
        {
            LoadLogoFromFile(txt.text);
        }
        else
        {
            // Logs the argument as passed. When the call used the default 0 and the logo field was
            // used instead, the message still shows 0.
            Debug.Log("Cannot load logo text file: " + myLogo + ".txt");
        }
    }

    /// <summary>
    /// For example, LOGO_QUIZ with level 3 and myLogo 7 gives "Levels/Logos/Level3/7". The NONE
    /// case, level 0 or a resolved logo of 0 each give an empty string.
    /// </summary>
    private string GetLogoInfoPath(int myLogo = 0)
    {
        string path = "Levels/";

        switch (quizType)
        {
            case QUIZ_TYPE.LOGO_QUIZ:
                path += "Logos";
                break;
            case QUIZ_TYPE.SLOGAN_QUIZ:
                path += "Slogans";
                break;
            case QUIZ_TYPE.MINIMALIST_QUIZ:
                path += "Minimalist";
                break;
            case QUIZ_TYPE.EXPERT_QUIZ:
                path += "Expert";
                break;
            case QUIZ_TYPE.NONE:
                path = string.Empty;
                break;
        }

        // A logo argument of 0 means "use the current logo field", so a caller can pass a
        // different logo without changing the field.
        if (myLogo == 0)
        {
            myLogo = logo;
        }

        if (path != string.Empty && level != 0 && myLogo != 0)
        {
            return path + "/Level" + level.ToString() + "/" + myLogo.ToString();
        }

        return string.Empty;
    }

    private void LoadLogoFromFile(string content)
    {
        // Empty lines are dropped. A "\r" left on a line by CRLF line endings is removed later by
        // Trim on each value.
        string[] lines = content.Split(new[]{ "\n" }, StringSplitOptions.RemoveEmptyEntries);

        // Clears values first so the lists do not keep growing from earlier loads. Any key missing
        // from this file stays empty or 0.
        ResetVariables();

        foreach (string line in lines)
        {
            // The quiz type, level and logo lines in the file are skipped. The fields set by the
            // caller are not overwritten by what the file says.
            if (line.StartsWith(strQuizType))
            {
                continue;
            }

            if (line.StartsWith(strLevel))
            {
                continue;
            }

            if (line.StartsWith(strLogo))
            {
                continue;
            }

            if (line.StartsWith(strHintClue1))
            {
                // Replace removes every occurrence of the prefix, not just the leading one, before
                // Trim strips the surrounding whitespace.
                hintClue1 = line.Replace(strHintClue1, string.Empty).Trim();
            }
            else if (line.StartsWith(strHintClue2))
            {
                hintClue2 = line.Replace(strHintClue2, string.Empty).Trim();
            }
            else if (line.StartsWith(strURL))
            {
                url = line.Replace(strURL, string.Empty).Trim();
            }
            else if (line.StartsWith(strLogoImage))
            {
                logoImage = line.Replace(strLogoImage, string.Empty).Trim();
            }
            else if (line.StartsWith(strLogoText))
            {
                string texts = line.Replace(strLogoText, string.Empty).Trim();
                // StringSplitOptions.None keeps empty parts. For example, "A||C" gives three
                // parts, and the middle one becomes an empty entry in logoTexts.
                string[] individuals = texts.Split(new[] { "|" }, StringSplitOptions.None);

                for (int i = 0; i < individuals.Length; i++)
                {
                    // A part that is a single space or empty becomes string.Empty. Every other
                    // part goes through GameData.instance.specialCharacterMapping before it is
                    // stored.
                    if (individuals[i] == " " || individuals[i] == string.Empty)
                    {
                        logoTexts.Add(string.Empty);
                    }
                    else
                    {
                        logoTexts.Add(GameData.instance.specialCharacterMapping(individuals[i]));
                    }                    
                }
            } 
            else if (line.StartsWith(strEnableText))
            {
                string enables = line.Replace(strEnableText, string.Empty).Trim();
                string[] individuals = enables.Split(new[] { "|" }, StringSplitOptions.None);

                for (int i = 0; i < individuals.Length; i++)
                {
                    string individual = individuals[i];

                    // Only an exact "0" counts as disabled. For example, "1|0||x" gives the values
                    // 1, 0, 1, 1.
                    if (individual == "0")
                    {
                        enableTexts.Add(0);
                    }
                    else
                    {
                        enableTexts.Add(1);
                    }
                }
            }
            else if (line.StartsWith(strStar))
            {
                // int.Parse throws a FormatException if the value is not a plain integer, and the
                // same holds for VERSION.
                star = int.Parse(line.Replace(strStar, string.Empty).Trim());
            }
            else if (line.StartsWith(strVersion))
            {
                version = int.Parse(line.Replace(strVersion, string.Empty).Trim());
            }
        }
    }

    /// <summary>
    /// For example, LOGO_QUIZ with level 3 gives "Quizzes/Logos/Level3". Level 0 gives an empty
    /// string. A negative level returns "Quizzes/Logos" with no level folder. The NONE case with a
    /// positive level returns the empty path.
    /// </summary>
    public string GetLogoTexturePath()
    {
        string path = "Quizzes/";

        switch (quizType)
        {
            case QUIZ_TYPE.LOGO_QUIZ:
                path += "Logos";
                break;
            case QUIZ_TYPE.SLOGAN_QUIZ:
                path += "Slogans";
                break;
            case QUIZ_TYPE.MINIMALIST_QUIZ:
                path += "Minimalist";
                break;
            case QUIZ_TYPE.EXPERT_QUIZ:
                path += "Expert";
                break;
            case QUIZ_TYPE.NONE:
                path = string.Empty;
                break;
        }

        if (path != string.Empty && level > 0)
        {
            return path + "/Level" + level.ToString();
        }
        else if (level == 0)
        {
            return string.Empty;
        }

        return path;
    }

    //------------------------------------------
    // PRIVATE FUNCTIONS
    //------------------------------------------

    private void ResetVariables()
    {
        hintClue1 = string.Empty;
        hintClue2 = string.Empty;
        url = string.Empty;
        logoImage = string.Empty;
        logoTexts.Clear();
        enableTexts.Clear();
        star = 0;
        version = 0;
    }
}

/*
 * Keeps the player's progress in memory as a hint count and a list of per-logo dictionaries, and
 * writes the whole state as JSON to one file under the persistent data path after each change.
 * LoadGameData fills that state from the file or creates the file. Every logo setter funnels
 * through SetLogoInfo, which updates or appends an entry and then calls SaveGameData. Entries are
 * keyed by an ID built from the loader's quiz type, level and logo number. Reading a logo's status
 * first runs CheckVersion, which can regenerate that logo's letter layout from LevelLoader data
 * and save it, so a read may also write.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using MiniJSON;

using System;                               //important 
using System.IO;                            //important 

public class GameData : MonoBehaviour
{
    public static GameData instance = null;             //Allows other scripts to call functions from GameData.     

    public int dataVersion;
    /// <summary>
    /// -1 means no hint count has been set yet; SaveGameData swaps it for the configured default
    /// before writing, and SetHint clamps negatives to 0, so -1 is never written to the file.
    /// </summary>
    public int hint = -1;
    /// <summary>
    /// Holds one dictionary per logo the player has reached, keyed by the Language key names; every
    /// lookup scans this list in order and stops at the first entry whose ID matches.
    /// </summary>
    public List<Dictionary<string, object>> logos = new List<Dictionary<string, object>>();

    /// <summary>
    /// The first GameData becomes the shared instance, and a later copy destroys its own game
    /// object.
    /// </summary>
    void Awake()
    {
        //Check if instance already exists
        if (instance == null)
          
            //if not, set instance to this
            instance = this;
        
        //If instance already exists and it's not this:
        else if (instance != null)
            
            //Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of GameData.
            Destroy(gameObject);    
        
        //Sets this to not be destroyed when reloading scene
        DontDestroyOnLoad(gameObject);

    }

    /// <summary>
    /// Appends the saved entries to logos instead of replacing them, so the list must be empty when
    /// this is called; DeleteSaveData resets it before calling.
    /// </summary>
    public void LoadGameData()
    {
        string gameFilePath = Application.persistentDataPath + "/" + Language.fileName;
        Debug.Log("Data file location: " + gameFilePath);

        if (File.Exists(gameFilePath))    // found previous file and use it
        {
            StreamReader reader = new StreamReader(Application.persistentDataPath + "/" + Language.fileName);
            string jsonString = reader.ReadToEnd();
            reader.Close();

            // MiniJSON returns JSON objects as string-keyed dictionaries and arrays as lists of
            // objects, and the casts below depend on those shapes.
            var dict = Json.Deserialize(jsonString) as Dictionary<string, object>;

            // The value goes through ToString before int.Parse, so it parses whatever numeric type
            // the JSON reader produced.
            hint = int.Parse(dict[Language.hint].ToString());

            List<System.Object> dictList = (List<System.Object>)dict[Language.logos];
            foreach (System.Object data in dictList)
            {
                Dictionary<string, System.Object> dictData = (Dictionary<string, System.Object>)data;
                logos.Add(dictData);
            }

            Debug.Log("Json Serialized: " + jsonString);
        }
        else // not found, create new file
        {
            Debug.Log("File data does not exist. Create one!");
            // With no file present, the current in-memory state is written out, and that also sets
            // hint to the configured default while it is still -1.
            SaveGameData();
        }
    }

    /// <summary>
    /// Rewrites the whole file from hint and logos on every call; File.CreateText truncates any
    /// earlier content.
    /// </summary>
    private void SaveGameData()
    {
        Dictionary<string, System.Object> dict = new Dictionary<string, System.Object>();
        if (hint == -1)
        {
            hint = Configure.instance.defaultHintNumber;
        }
        dict.Add(Language.hint, hint);
        dict.Add(Language.logos, logos);

        string jsonString = Json.Serialize(dict);
        using (StreamWriter sw = File.CreateText(Application.persistentDataPath + "/" + Language.fileName))
        {
            sw.Write(jsonString);
            sw.Close();
        }
    }

    /// <summary>
    /// Acts only when a file exists. hint keeps its in-memory value, so the file that LoadGameData
    /// recreates holds that hint together with an empty logo list.
    /// </summary>
    public void DeleteSaveData()
    {
        string gameFilePath = Application.persistentDataPath + "/" + Language.fileName;
        if (File.Exists(gameFilePath))
        {
            Debug.Log("Deleting Data");
            File.Delete(gameFilePath);
            logos = new List<Dictionary<string, object>>();
            LoadGameData();
        }
    }

    public int GetHint()
    {
        return hint;
    }

    public void SetHint(int number)
    {
        // Negative values are clamped to 0; for example SetHint(-3) stores 0. The new value is
        // saved at once.
        hint = number;
        if (hint < 0)
        {
            hint = 0;
        }
        SaveGameData();
    }

    /// <summary>
    /// Updates the entry whose ID matches, or else appends a new one, and saves in both cases. On
    /// the update path only arguments that carry a value overwrite fields: non-empty strings, a
    /// data version of 0 or more, and a star count above 0. Default arguments therefore leave a
    /// field untouched, and a star count cannot be lowered to 0 through this method.
    /// </summary>
    public void SetLogoInfo(
        string logoID = null, string logoStatus = null, string logoHint1Status = null, string logoHint2Status = null,
        string logoLetters = null, string logoSuggestionLetters = null, 
        int logoDataVersion = -1, int logoStar = 0)
    {
        if (logoID == null)
        {
            // A null ID means the logo the loader is on now; GetCurrentLogoID returns an empty
            // string when the loader has no valid position.
            logoID = GetCurrentLogoID();
        }

        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoID].ToString().Equals(logoID))
            {
                //replace info
                if (!string.IsNullOrEmpty(logoStatus))
                {
                    logoDic[Language.logoStatus] = logoStatus;
                }

                if (!string.IsNullOrEmpty(logoHint1Status))
                {
                    logoDic[Language.logoHint1Status] = logoHint1Status;
                }

                if (!string.IsNullOrEmpty(logoHint2Status))
                {
                    logoDic[Language.logoHint2Status] = logoHint2Status;
                }

                if (!string.IsNullOrEmpty(logoLetters))
                {
                    logoDic[Language.logoLetters] = logoLetters;
                }

                if (!string.IsNullOrEmpty(logoSuggestionLetters))
                {
                    logoDic[Language.logoSuggestionLetters] = logoSuggestionLetters;
                }

                if (logoDataVersion >= 0)
                {
                    // A requested version of 0 is stored as 1, so passing 0 still marks the
                    // version as set, while -1 leaves the stored version unchanged.
                    if (logoDataVersion == 0)
                    {
                        logoDataVersion = 1;
                    }
                    logoDic[Language.logoDataVersion] = logoDataVersion;
                }

                if (logoStar > 0)
                {
                    logoDic[Language.logoStar] = logoStar;
                }

                SaveGameData();
                return;
            }
        }

        // No entry matched. The three statuses default to the closed status, while letters,
        // version and star are stored exactly as passed, including null, -1 or 0.
        Dictionary<string, System.Object> dict = new Dictionary<string, System.Object>();
        dict.Add(Language.logoID, logoID);
        dict.Add(Language.logoStatus, string.IsNullOrEmpty(logoStatus) ? Language.statusClosed : logoStatus);
        dict.Add(Language.logoHint1Status, string.IsNullOrEmpty(logoHint1Status) ? Language.statusClosed : logoHint1Status);
        dict.Add(Language.logoHint2Status, string.IsNullOrEmpty(logoHint2Status) ? Language.statusClosed : logoHint2Status);
        dict.Add(Language.logoLetters, logoLetters);
        dict.Add(Language.logoSuggestionLetters, logoSuggestionLetters);
        dict.Add(Language.logoDataVersion, logoDataVersion);
        dict.Add(Language.logoStar, logoStar);
        logos.Add(dict);
        SaveGameData();
    }

    public string GetLogoStatus(string logoID = null, int logo = 0)
    {
        if (logoID == null)
        {
            logoID = GetCurrentLogoID();
        }

        // logo goes to CheckVersion, where 0 means the loader's current logo; that check can
        // regenerate and save this logo's entry before the status is read. The method returns an
        // empty string when no entry has the ID.
        CheckVersion(logo);

        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoID].ToString().Equals(logoID))
            {
                return logoDic[Language.logoStatus].ToString();
            }
        }
        return string.Empty;
    }

    public void SetLogoStatus(string logoID, string logoStatus)
    {
        SetLogoInfo(logoID, logoStatus, null, null);
    }

    public string GetLogoHintStatus(string logoID = null, int hintOrder = 1)
    {
        if (logoID == null)
        {
            logoID = GetCurrentLogoID();
        }
        // hintOrder 1 or 2 selects which hint field is read; any other value, or an ID with no
        // entry, gives an empty string.
        if (hintOrder == 1)
        {
            foreach (Dictionary<string, object> logoDic in logos)
            {
                if (logoDic[Language.logoID].ToString().Equals(logoID))
                {
                    return logoDic[Language.logoHint1Status].ToString();
                }
            }
        }
        else if (hintOrder == 2)
        {
            foreach (Dictionary<string, object> logoDic in logos)
            {
                if (logoDic[Language.logoID].ToString().Equals(logoID))
                {
                    return logoDic[Language.logoHint2Status].ToString();
                }
            }
        }
       
        return string.Empty;
    }

    public void SetLogoHintStatus(string logoID, string logoHintStatus, int hintOrder)
    {       
        // A hintOrder other than 1 or 2 changes nothing.
        if (hintOrder == 1)
        {
            SetLogoInfo(logoID, null, logoHintStatus);
        }
        else if (hintOrder == 2)
        {
            SetLogoInfo(logoID, null, null, logoHintStatus);
        }
    }

    public string GetLogoLetters(string logoID = null)
    {
        if (logoID == null)
        {
            logoID = GetCurrentLogoID();
        }

        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoID].ToString().Equals(logoID))
            {
                return logoDic[Language.logoLetters].ToString();
            }
        }
        return string.Empty;
    }

    public List<string> GetListLogoLetters(string logoID = null)
    {
        // Letters are stored as one string joined with '|'. An unknown ID gives an empty string,
        // which splits into a list holding one empty string, not an empty list.
        return GetLogoLetters(logoID).Split('|').ToList();
    }

    public void SetLogoLetters(string logoID, string logoLetters)
    {
        SetLogoInfo(logoID, null, null, null, logoLetters);
    }

    public string GetLogoSuggestionLetters(string logoID = null)
    {
        if (logoID == null)
        {
            logoID = GetCurrentLogoID();
        }

        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoID].ToString().Equals(logoID))
            {
                return logoDic[Language.logoSuggestionLetters].ToString();
            }
        }
        return string.Empty;
    }

    public List<string> GetListLogoSuggestionLetters(string logoID = null)
    {
        return GetLogoSuggestionLetters(logoID).Split('|').ToList();
    }

    public void SetLogoSuggestionLetters(string logoID, string logoSuggestionLetters)
    {
        SetLogoInfo(logoID, null, null, null, null, logoSuggestionLetters);
    }

    public int GetLogoDataVersion(string logoID = null)
    {
        if (logoID == null)
        {
            logoID = GetCurrentLogoID();
        }

        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoID].ToString().Equals(logoID))
            {
                return int.Parse(logoDic[Language.logoDataVersion].ToString());
            }
        }
        // 0 for a logo with no entry, which CheckVersion treats as older than any positive level
        // version.
        return 0;
    }

    private void SetLogoDataVersion(string logoID, int logoDataVersion)
    {
        SetLogoInfo(logoID, null, null, null, null, null, logoDataVersion);
    }

    public int GetLogoStar(string logoID = null)
    {
        if (logoID == null)
        {
            logoID = GetCurrentLogoID();
        }

        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoID].ToString().Equals(logoID))
            {
                return int.Parse(logoDic[Language.logoStar].ToString());
            }
        }
        // 0 when the logo has no entry.
        return 0;
    }

    private void SetLogoStar(string logoID, int logoStar)
    {
        SetLogoInfo(logoID, null, null, null, null, null, -1, logoStar);
    }

    public string GetCurrentLogoID()
    {
        QUIZ_TYPE type = LevelLoader.instance.quizType;
        int level = LevelLoader.instance.level;
        int logo = LevelLoader.instance.logo;

        if (type != QUIZ_TYPE.NONE && level > 0 && logo > 0)
        {
            // The ID joins the quiz type's integer value, the level and the logo with underscores;
            // a type with value 1, level 3 and logo 5 gives "1_3_5". All three parts must be set
            // and positive, or an empty string is returned.
            string logoID = ((int)type).ToString() + "_" + level.ToString() + "_" + logo.ToString();
            return logoID;
        }
        else
        {
            print("Cannot get current logo ID");
            return string.Empty;
        }
    }

    public string GetLogoIDByLogo(int logo)
    {
        QUIZ_TYPE type = LevelLoader.instance.quizType;
        int level = LevelLoader.instance.level;

        // Uses the same ID format as GetCurrentLogoID, but takes the logo number from the caller
        // and the type and level from the loader.
        if (type != QUIZ_TYPE.NONE && level > 0 && logo > 0)
        {
            string logoID = ((int)type).ToString() + "_" + level.ToString() + "_" + logo.ToString();
            return logoID;
        }
        else
        {
            print("Cannot get logo ID by logo: " + logo);
            return string.Empty;
        }
    }

    public bool LogoOpen(int logo = 0)
    {
        // 0 selects the loader's current logo. The check goes through GetLogoStatus, so it can
        // trigger the version check for that logo.
        if (logo == 0)
        {
            logo = LevelLoader.instance.logo;
        }

        string logoID = GetLogoIDByLogo(logo);

        string status = GetLogoStatus(logoID, logo);
        if (status.Equals(Language.statusOpen))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts open logos in one level. It lists the IDs 1..logoCount that Configure gives for the
    /// level (3 logos give suffixes _1, _2 and _3) and matches stored entries against that list, so
    /// logos with no entry count as closed. NONE and 0 fall back to the loader's values, and the
    /// result is 0 if they are still unset.
    /// </summary>
    public int GetLevelOpenLogo(QUIZ_TYPE type = QUIZ_TYPE.NONE, int level = 0)
    {
        if (type == QUIZ_TYPE.NONE)
        {
            type = LevelLoader.instance.quizType;
        }
        if (level == 0)
        {
            level = LevelLoader.instance.level;
        }

        if (type == QUIZ_TYPE.NONE || level == 0)
        {
            return 0;
        }

        int logoCount = Configure.instance.GetLevelLogoCount(type, level);
        List<string> lstLogoID = new List<string>();
        for (int i = 0; i < logoCount; i++)
        {
            string logoID = ((int)type).ToString() + "_" + level.ToString() + "_" + (i + 1).ToString();
            lstLogoID.Add(logoID);
        }

        List<string> lstLogoStatus = new List<string>();
        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (lstLogoID.Contains(logoDic[Language.logoID].ToString()))
            {
                lstLogoStatus.Add(logoDic[Language.logoStatus].ToString());
            }
        }

        int count = 0;
        foreach (string str in lstLogoStatus)
        {
            if (str.Equals(Language.statusOpen))
            {
                count += 1;
            }
        }

        return count;
    }

    /// <summary>
    /// Counts open logos across every level of one quiz type. ID lists are built only for
    /// LOGO_QUIZ, so any other type returns 0, and so does a missing Configure instance.
    /// </summary>
    public int GetQuizTypeOpenLogo(QUIZ_TYPE type)
    {
        int count = 0;
        int levelCount = 0;
        List<string> lstLogoID = new List<string>();

        if (Configure.instance == null)
        {
            return 0;
        }

        if (type == QUIZ_TYPE.LOGO_QUIZ)
        {
            levelCount = Configure.instance.GetLevelCount(type);

            for (int k = 1; k <= levelCount; k++)
            {
                int logoCount = Configure.instance.GetLevelLogoCount(type, k);
                for (int i = 0; i < logoCount; i++)
                {
                    string logoID = ((int)type).ToString() + "_" + k.ToString() + "_" + (i + 1).ToString();
                    lstLogoID.Add(logoID);
                } 
            }
        }

        if (lstLogoID.Count > 0)
        {
            foreach (Dictionary<string, object> logoDic in logos)
            {
                if (lstLogoID.Contains(logoDic[Language.logoID].ToString()))
                {
                    if (logoDic[Language.logoStatus].ToString().Equals(Language.statusOpen))
                    {
                        count += 1;
                    }
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Sums the star values of open logos in one level instead of counting them, and closed logos
    /// add nothing; for example, two open logos with 3 and 2 stars give 5. Defaults and the 0
    /// result work as in GetLevelOpenLogo.
    /// </summary>
    public int GetLevelLogoPoint(QUIZ_TYPE type = QUIZ_TYPE.NONE, int level = 0)
    {
        if (type == QUIZ_TYPE.NONE)
        {
            type = LevelLoader.instance.quizType;
        }
        if (level == 0)
        {
            level = LevelLoader.instance.level;
        }

        if (type == QUIZ_TYPE.NONE || level == 0)
        {
            return 0;
        }

        int logoCount = Configure.instance.GetLevelLogoCount(type, level);
        List<string> lstLogoID = new List<string>();
        for (int i = 0; i < logoCount; i++)
        {
            string logoID = ((int)type).ToString() + "_" + level.ToString() + "_" + (i + 1).ToString();
            lstLogoID.Add(logoID);
        }

        int count = 0;
        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (lstLogoID.Contains(logoDic[Language.logoID].ToString()))
            {
                if (logoDic[Language.logoStatus].ToString().Equals(Language.statusOpen))
                {
                    count += int.Parse(logoDic[Language.logoStar].ToString());
                }
            }
        }

        return count;
    }

    /// <summary>
    /// A level unlocks once the open-logo count for the whole current quiz type reaches that
    /// level's requirement; a requirement of 10 with 12 open logos returns true. The level number
    /// only selects the requirement and does not limit which logos are counted.
    /// </summary>
    public bool LevelOpen(int level)
    {
        QUIZ_TYPE type = LevelLoader.instance.quizType;

        if (type == QUIZ_TYPE.NONE || level == 0)
        {
            return false;
        }

        int requireCount = Configure.instance.GetLevelRequireLogoCount(level);
        int openLogoCount = GetQuizTypeOpenLogo(type);

        if (openLogoCount >= requireCount)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Counts open entries across all quiz types and levels, with no ID filter.
    /// </summary>
    public int GetTotalOpenLogo()
    {
        int count = 0;
        foreach (Dictionary<string, object> logoDic in logos)
        {
            if (logoDic[Language.logoStatus].ToString().Equals(Language.statusOpen))
            {
                count += 1;
            }
        }
        return count;
    }

    //check version
    public void CheckVersion(int logo = 0)
    {
        // Regenerates a logo's letters when the loader's level version is positive and newer than
        // the entry's stored version. Loader version 2 against a stored 1 regenerates, and a
        // stored 2 does not. A logo never seen has stored version 0, so its first check creates
        // the entry.
        QUIZ_TYPE type = LevelLoader.instance.quizType;
        int level = LevelLoader.instance.level;
        if (logo == 0)
        {
            logo = LevelLoader.instance.logo;
        }

        if (type != QUIZ_TYPE.NONE && level > 0 && logo > 0)
        {
            int version = LevelLoader.instance.version;
            int currentDataVersion = GetLogoDataVersion(GetLogoIDByLogo(logo));

            if (version > 0 && version > currentDataVersion)
            {
                GenerateLogoInfo(logo);
            }
        }
        else
        {
            print("Cannot check version: " + type + "/" + level + "/" + logo);
        }

    }

    /// <summary>
    /// Builds the letter layout for one logo and saves it through SetLogoInfo together with the
    /// loader's version and star. The stored letters hold one "0" per answer letter so the answer
    /// is hidden. The suggestions hold the answer letters plus random filler from the language's
    /// alphabet, shuffled.
    /// </summary>
    private void GenerateLogoInfo(int logo)
    {
        string logoID = GetLogoIDByLogo(logo);
        int version = LevelLoader.instance.version;
        int star = LevelLoader.instance.star;
        List<string> lstText = new List<string>();
        List<string> lstTextSuggestion = new List<string>();
        string stringText = string.Empty;
        string stringTextSuggestion = string.Empty;

        //logo letters
        foreach (string text in LevelLoader.instance.logoTexts)
        {
            // Empty strings and the underscore tokens that SpecialCharacter recognises, spaces
            // included, are left out of the answer letters.
            if (!string.IsNullOrEmpty(text))
            {
                //do not add special character to logo letters
                if (SpecialCharacter(text))
                {
                    continue;
                }
                lstText.Add(text);
            }
        }
        //suggestion letters
        List<string> lstAllText = new List<string>();
        // The filler alphabet is a to z plus the accented letters of the configured language.
        switch (Configure.instance.appLanguage)
        {
            case LANGUAGE.ENGLISH: //English
                string[] stringEnglish = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };
                lstAllText.AddRange(stringEnglish); break;
            case LANGUAGE.FRENCH: //French
                string[] stringFrench = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "é", "è", "à", "ù", "â", "ê", "î", "ô", "û", "ë", "ï", "ç" };
                lstAllText.AddRange(stringFrench); break;
            case LANGUAGE.GERMAN: //German
                string[] stringGerman = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "ä", "ö", "ü", "ß" };
                lstAllText.AddRange(stringGerman); break;
            case LANGUAGE.SPANISH: //Spanish
                string[] stringSpanish = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "á", "é", "í", "ó", "ú", "ü", "ñ", "¿", "¡" };
                lstAllText.AddRange(stringSpanish); break;
            case LANGUAGE.PORTUGESE: //Portugese
                string[] stringPortugese = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "á", "â", "ã", "à", "ç", "é", "ê", "í", "ó", "ô", "õ", "ú" };
                lstAllText.AddRange(stringPortugese); break;
        }

        //random suggestion letter from dictionary
        foreach (int num in LevelLoader.instance.enableTexts)
        {
            // Each enableTexts entry equal to 1 adds one empty suggestion slot, so the number of
            // slots is the count of 1s.
            if (num == 1)
            {
                lstTextSuggestion.Add(string.Empty);
            }
        }

        // Answer letters fill the first slots in order, and each answer letter is then replaced by
        // "0". For example, answer c,a,t with five slots gives suggestions c,a,t,empty,empty and
        // letters 0,0,0, stored as "0|0|0".
        for (int i = 0; i < lstText.Count; i++)
        {
            if (!string.IsNullOrEmpty(lstText[i]))
            {
                lstTextSuggestion[i] = lstText[i];
            }
            //not show answer letter
            lstText[i] = "0";
        }
        stringText = string.Join("|", lstText.ToArray());

        for (int i = 0; i < lstTextSuggestion.Count; i++)
        {
            // Each slot still empty gets a random alphabet letter; Random.Range with integer
            // bounds excludes the upper bound, so the index stays within the list.
            if (lstTextSuggestion[i] == string.Empty)
            {
                int index = UnityEngine.Random.Range(0, lstAllText.Count);
                lstTextSuggestion[i] = lstAllText[index];
            }
        }

        // Shuffling mixes the answer letters in among the filler before the list is joined with
        // '|', giving something like "t|x|c|q|a".
        lstTextSuggestion = Shuffle(lstTextSuggestion);
        stringTextSuggestion = string.Join("|", lstTextSuggestion.ToArray());

        // CheckVersion calls this method only with a positive loader version, so the update path
        // stores that version; the star is stored only when above 0.
        SetLogoInfo(logoID, null, null, null, stringText, stringTextSuggestion, version, star);
    }

    /// <summary>
    /// Turns the letter-plus-escape spellings listed below into single precomposed accented
    /// letters; any other text is returned unchanged.
    /// </summary>
    public string specialCharacterMapping(string text)
    {
        //fr
        if (text.Equals("u\\u0302"))
        {
            text = "û";
        }
        else if (text.Equals("u\\u0300"))
        {
            text = "ù";
        }
        else if (text.Equals("o\\u0302"))
        {
            text = "ô";
        }
        else if (text.Equals("i\\u0308"))
        {
            text = "ï";
        }
        else if (text.Equals("i\\u0302"))
        {
            text = "î";
        }
        else if (text.Equals("french") || text.Equals("c\\u0327"))
        {
            text = "ç";
        }
        else if (text.Equals("e\\u0308"))
        {
            text = "ë";
        }
        else if (text.Equals("e\\u0302"))
        {
            text = "ê";
        }
        else if (text.Equals("e\\u0301"))
        {
            text = "é";
        }
        else if (text.Equals("e\\u0300"))
        {
            text = "è";
        }
        else if (text.Equals("a\\u0302"))
        {
            text = "â";
        }
        else if (text.Equals("a\\u0300"))
        {
            text = "à";
        }

        return text;
    }

    /// <summary>
    /// Reports whether a letter token is one of the underscore-named non-letter tokens. When
    /// checkSpace is false, "_space" is not treated as special.
    /// </summary>
    public bool SpecialCharacter(string character, bool checkSpace = true)
    {
        if (character.Equals("_enter") || character.Equals("_dash") || character.Equals("_and")
            || character.Equals("_quote") || character.Equals("_exclamation") || character.Equals("_plus")
            ||character.Equals("_slash"))
        {
            return true;
        }

        if (checkSpace && character.Equals("_space"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Fisher–Yates shuffle done in place: n counts down, and position n swaps with a random index
    /// from 0 to n. The list passed in is itself reordered and then returned.
    /// </summary>
    public List<string> Shuffle(List<string> list)
    {
        System.Random random = new System.Random();
        int n = list.Count;

        while (n > 1)
        {
            n--;
            int k = random.Next(n + 1);
            var value = list[k];
            list[k] = list[n];
            list[n] = value;
        }

        return list;
    }
}

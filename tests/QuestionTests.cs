/*
 * Checks how LevelLoader reads a question file and how GameData keeps each logo's status, letters,
 * hints and coins, saving them and reading them back when Program.Boot runs again. The constructor
 * boots the game and points the loader at logo 1 of level 1 of the logo quiz, whose question file
 * ships with the game. Tests of odd file content instead write a temporary expert-quiz file
 * through LoadQuestion and delete it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class QuestionTests : GameTest
{
    private readonly LevelLoader loader;
    private readonly GameData data;

    public QuestionTests()
    {
        Program.Boot();
        loader = LevelLoader.instance;
        data = GameData.instance;
        loader.quizType = QUIZ_TYPE.LOGO_QUIZ;
        loader.level = 1;
        loader.logo = 1;
    }

    [Fact]
    public void LoadLogoInfoReadsTheQuestionFile()
    {
        loader.LoadLogoInfo();

        Assert.Equal("A chain of coffee houses", loader.hintClue1);
        Assert.Equal("Its name says new coffee house", loader.hintClue2);
        Assert.Equal("https://example.com/cafe-nova", loader.url);
        Assert.Equal("1", loader.logoImage);
        Assert.Equal(new[] { "c", "a", "f", "é", "_space", "n", "o", "v", "a", "", "", "" }, loader.logoTexts);
        // Enabled flags are read apart from the letters: positions 9 and 10 hold no letter yet
        // stay 1, and only the last position is 0.
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 }, loader.enableTexts);
        Assert.Equal(3, loader.star);
        Assert.Equal(1, loader.version);
        Assert.Equal("Quizzes/Logos/Level1", loader.GetLogoTexturePath());

        // Drops earlier output, so the check below sees only this load's messages.
        Output();
        // Logo 3 has no file, so the load logs and stops, and the fields read for logo 1 stay in
        // place, as the next two asserts show.
        loader.LoadLogoInfo(3);
        Assert.Contains("Cannot load logo text file: 3.txt", Output());
        Assert.Equal("A chain of coffee houses", loader.hintClue1);
    }

    [Fact]
    public void FirstLookBuildsTheLetterBoardAndOnlyANewerVersionRebuildsIt()
    {
        loader.LoadLogoInfo();

        // Reading the status after a load builds the logo's save entry: Closed, one "0" per answer
        // letter (eight, since the space is not counted), and a board of eleven letters.
        Assert.Equal("Closed", data.GetLogoStatus());
        Assert.Equal(Enumerable.Repeat("0", 8), data.GetListLogoLetters());
        List<string> board = data.GetListLogoSuggestionLetters();
        Assert.Equal(11, board.Count);
        // Removing each answer letter, "a" twice, leaves the three filler letters, which must each
        // be one letter from a to z.
        foreach (string letter in new[] { "c", "a", "f", "é", "n", "o", "v", "a" })
        {
            Assert.True(board.Remove(letter), letter);
        }
        Assert.All(board, letter => Assert.Matches("^[a-z]$", letter));

        // A guess written and followed by another status read survives while the version is
        // unchanged.
        data.SetLogoLetters("1_1_1", "c");
        data.GetLogoStatus();
        Assert.Equal("c", data.GetLogoLetters());

        // A version above the saved 1 makes the next status read rebuild the letters and store
        // version 2.
        loader.version = 2;
        data.GetLogoStatus();
        Assert.Equal(Enumerable.Repeat("0", 8), data.GetListLogoLetters());
        Assert.Equal(2, data.GetLogoDataVersion());
    }

    [Fact]
    public void ProgressIsSavedAndReadBackAtTheNextStart()
    {
        loader.LoadLogoInfo();
        data.GetLogoStatus();
        // Level 2 is locked before any logo is solved; after the restart, with 1_1_1 open, it is
        // unlocked.
        Assert.False(data.LevelOpen(2));

        data.SetLogoStatus("1_1_1", "Open");
        data.SetLogoHintStatus("1_1_1", "Open", 2);
        // Asked for -5 coins, the count reads back as 0 after the restart.
        data.SetHint(-5);

        // Booting again reads the progress back from data.txt; the loader's quiz type and level
        // are set anew before the per-level counts are asked for.
        Program.Boot();
        GameData saved = GameData.instance;
        LevelLoader.instance.quizType = QUIZ_TYPE.LOGO_QUIZ;
        LevelLoader.instance.level = 1;

        Assert.True(saved.LogoOpen(1));
        Assert.False(saved.LogoOpen(2));
        Assert.Equal(1, saved.GetLevelOpenLogo());
        Assert.Equal(3, saved.GetLevelLogoPoint());
        Assert.Equal(1, saved.GetQuizTypeOpenLogo(QUIZ_TYPE.LOGO_QUIZ));
        Assert.Equal(0, saved.GetQuizTypeOpenLogo(QUIZ_TYPE.SLOGAN_QUIZ));
        Assert.Equal(1, saved.GetTotalOpenLogo());
        Assert.True(saved.LevelOpen(2));
        // Hint status is kept per hint number: only hint 2 was opened.
        Assert.Equal("Closed", saved.GetLogoHintStatus("1_1_1", 1));
        Assert.Equal("Open", saved.GetLogoHintStatus("1_1_1", 2));
        Assert.Equal(0, saved.GetHint());

        // The last part of the ID is the logo number: opening 1_1_2 makes LogoOpen(2) true for
        // level 1.
        saved.SetLogoStatus("1_1_2", "Open");
        saved.SetLogoHintStatus("1_2_1", "Open", 1);
        Assert.True(saved.LogoOpen(2));
        Assert.Equal("Open", saved.GetLogoHintStatus("1_2_1", 1));
    }

    [Fact]
    public void ResetAllStagesRemovesTheLogosAndKeepsTheCoins()
    {
        loader.LoadLogoInfo();
        data.GetLogoStatus();
        data.SetHint(12);

        // The logo entries go, but the coins are written back, so data.txt still holds 12.
        data.DeleteSaveData();

        Assert.Empty(data.logos);
        Assert.Equal("{\"Hint\":12,\"Logos\":[]}", SaveFile());
    }

    [Theory]
    [InlineData("STAR: three")]
    [InlineData("VERSION: 1.5")]
    public void StarOrVersionThatIsNotANumberStopsTheLoad(string line)
    {
        // The bad number throws out of LoadLogoInfo, so the hint line after it is never read and
        // hintClue1 stays empty.
        Assert.Throws<FormatException>(() => LoadQuestion(line + "\nHINT CLUE 1: read after it"));
        Assert.Equal("", loader.hintClue1);
    }

    [Fact]
    public void OnlyAnExactZeroDisablesAPosition()
    {
        // The entries are "0", "00", " 0", "x", "" and "1"; only the first gives 0, and even "00"
        // and " 0" give 1.
        LoadQuestion("ENABLE TEXT: 0|00| 0|x||1");

        Assert.Equal(new[] { 0, 1, 1, 1, 1, 1 }, loader.enableTexts);
    }

    [Fact]
    public void SpaceIsSpecialOnlyWhenCheckSpaceIsOn()
    {
        // The second argument turns the space check on or off and is on when left out: "_space" is
        // special only with it, "_dash" either way, and a plain "a" is not.
        Assert.True(data.SpecialCharacter("_space"));
        Assert.False(data.SpecialCharacter("_space", false));
        Assert.True(data.SpecialCharacter("_dash", false));
        Assert.False(data.SpecialCharacter("a"));
    }

    /// <summary>
    /// Loads a question file of the expert quiz, which ships none, written for the test alone.
    /// </summary>
    private void LoadQuestion(string content)
    {
        // The file goes where the expert quiz's level 1, logo 1 is looked for, since the
        // constructor left level and logo at 1.
        string file = Path.Combine(AppContext.BaseDirectory, "Resources/Levels/Expert/Level1/1.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, content);
        loader.quizType = QUIZ_TYPE.EXPERT_QUIZ;
        // The finally removes the whole Expert folder even when the load throws, as in the number
        // tests, so no file is left for later tests.
        try
        {
            loader.LoadLogoInfo();
        }
        finally
        {
            Directory.Delete(Path.Combine(AppContext.BaseDirectory, "Resources/Levels/Expert"), true);
        }
    }
}

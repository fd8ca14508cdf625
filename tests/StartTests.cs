/*
 * Checks the start: with no save file the game writes one holding 50 coins and reaches the main
 * menu after about a second of game time, and with a save file it reads the coins and logos from
 * it.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void NewPlayerGetsASaveWithTheDefaultCoinsAndTheMainMenuAfterOneSecond()
    {
        Program.Boot();

        Assert.Equal("Main", Engine.activeScene);
        Assert.InRange(Engine.timeMilliseconds, 1000, 1100);
        Assert.Equal(CurrentScreen.MAINMENU, BackHandler.instance.currentScreen);
        Assert.Equal("{\"Hint\":50,\"Logos\":[]}", SaveFile());
        Output();
        // The command prints the coin count, 50 here, to the console.
        Commands.Run("GameData GetHint");
        Assert.Equal("50", Output().Trim());
    }

    [Fact]
    public void ExistingSaveIsReadAtStart()
    {
        // The save is written into the test's data folder before Boot reads it; its Hint of 7
        // replaces the default 50.
        File.WriteAllText(Path.Combine(dataPath, "data.txt"),
            "{\"Hint\":7,\"Logos\":[{\"Logo_ID\":\"1_1_1\",\"Logo_Status\":\"Open\",\"Logo_Hint_1_Status\":\"Closed\","
            + "\"Logo_Hint_2_Status\":\"Closed\",\"Logo_Letters\":\"0\",\"Logo_Suggestion_Letters\":\"a\","
            + "\"Logo_Data_Version\":1,\"Logo_Star\":3}]}");

        Program.Boot();
        Output();
        Commands.Run("GameData GetHint");

        Assert.Equal("7", Output().Trim());
        Assert.Equal("1_1_1", Assert.Single(GameData.instance.logos)["Logo_ID"]);
    }
}

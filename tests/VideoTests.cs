/*
 * Checks the shop's rewarded video: the stub ad service's videoReady and nextResult, and the
 * network reachability, decide the outcome, which is acted on once game time advances. A finished
 * video adds 10 coins; each other outcome tested opens a dialog under the Canvas that gives the
 * reason, and the coins stay as they were.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class VideoTests : GameTest
{
    private readonly ShopSceneController shop;

    public VideoTests()
    {
        shop = OpenShop();
    }

    [Fact]
    public void FinishedVideoAddsCoins()
    {
        Output();
        shop.WatchVideoButtonClick();
        Engine.Advance(0.25f);

        // 50 + 10 = 60, shown in the top bar, saved, and sounded with the coin effect.
        Assert.Equal(60, GameData.instance.GetHint());
        Assert.Equal("60", TopBarCoins());
        Assert.Contains("\"Hint\":60", SaveFile());
        Assert.Contains("PlayOneShot Coin Earned From Ad", Output());
    }

    [Theory]
    [InlineData("Skipped", "The ad was skipped before reaching the end. No coin rewarded.")]
    [InlineData("Failed", "Failed to show Video Ad. Try again later.")]
    [InlineData("NotReady", "Rewarded video is not ready. Try again later.")]
    [InlineData("Offline", "Please check your internet connection and try again.")]
    public void VideoThatDoesNotPayShowsWhyAndKeepsTheCoins(string answer, string message)
    {
        // Each case moves one input away from a finished video.
        if (answer == "NotReady")
        {
            Advertisement.videoReady = false;
        }
        else if (answer == "Offline")
        {
            // The network would answer Finished: coins staying shows that no video was asked for.
            Application.internetReachability = NetworkReachability.NotReachable;
        }
        else
        {
            Advertisement.nextResult = Enum.Parse<ShowResult>(answer);
        }

        shop.WatchVideoButtonClick();
        Engine.Advance(0.25f);

        GameObject dialog = GameObject.FindGameObjectWithTag("DialogBox");
        Assert.Equal(message, dialog.GetComponent<PromptDialogBox>().descriptionText.text);
        Assert.Same(GameObject.Find("Canvas").transform, dialog.transform.parent);
        Assert.Equal(50, GameData.instance.GetHint());
    }

    [Fact]
    public void SecondDialogDoesNotOpenWhileOneIsOpen()
    {
        Advertisement.nextResult = ShowResult.Skipped;
        shop.WatchVideoButtonClick();
        // The first dialog is still open when the second video fails, so the skip message stays;
        // once it is closed no dialog is left.
        Engine.Advance(1f);
        Advertisement.nextResult = ShowResult.Failed;
        shop.WatchVideoButtonClick();
        Engine.Advance(1f);

        GameObject dialog = GameObject.FindGameObjectWithTag("DialogBox");
        Assert.Equal("The ad was skipped before reaching the end. No coin rewarded.",
            dialog.GetComponent<PromptDialogBox>().descriptionText.text);
        dialog.GetComponent<PromptDialogBox>().CloseButtonClick();
        Assert.Null(GameObject.FindGameObjectWithTag("DialogBox"));
    }

    [Fact]
    public void FinishedVideoAfterLeavingTheShopAddsNothing()
    {
        // With the shop left, a finished video started from AdsManager directly adds no coins.
        shop.BackButtonClick();

        AdsManager.instance.WatchRewardedVideo();

        Assert.Equal(50, GameData.instance.GetHint());
    }
}

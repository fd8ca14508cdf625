/*
 * Checks the settings written at first start and how SoundManager obeys SoundOn and VibrateOn,
 * judged from the console log, where each audio and vibrate call is reported.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void FirstStartWritesMissingSettingsAndKeepsSavedOnes()
    {
        // A saved SoundOn of 0 must survive both boots, while keys not yet written get defaults:
        // TopBarIconHint 1, the others 0.
        PlayerPrefs.SetInt("SoundOn", 0);

        Program.Boot();
        // The second boot shows that the defaults do not overwrite what the first boot wrote.
        Program.Boot();

        Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
        Assert.Equal(1, PlayerPrefs.GetInt("TopBarIconHint"));
        foreach (string key in new[] { "VibrateOn", "LastInterstitialLogo", "IsRatedApp" })
        {
            // GetInt gives 0 for a missing key too, so HasKey is what proves the default was
            // written.
            Assert.True(PlayerPrefs.HasKey(key), key);
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void SoundAndMusicPlayOnlyWhenSoundIsOnAndTheControlsActEitherWay()
    {
        Program.Boot();
        string[] controls = { "AudioSource Music: Pause", "AudioSource Music: UnPause", "AudioSource Music: Stop" };
        string[] effects = Array.ConvertAll(new[] { "Button Click", "Wrong Letter", "Wrong Answer",
            "Correct Answer", "Hint Bomb", "Coin Earned From Ad", "Level Up", "Finish Game" },
            clip => "AudioSource Effects: PlayOneShot " + clip);
        Output();

        PlayEverything(SoundManager.instance);
        // With sound on, each effect plays once in call order, then the music starts, and pause,
        // unpause and stop follow.
        Assert.Equal(effects.Append("AudioSource Music: Play").Concat(controls), Lines());

        PlayerPrefs.SetInt("SoundOn", 0);
        PlayEverything(SoundManager.instance);
        // With SoundOn at 0 the effects and Play are skipped, but pause, unpause and stop still
        // reach the music source.
        Assert.Equal(controls, Lines());
    }

    [Fact]
    public void VibrateOnlyWhenVibrateIsOn()
    {
        Program.Boot();
        Output();

        SoundManager.instance.Vibrate();
        // VibrateOn starts at 0, so nothing vibrates until it is set to 1.
        Assert.DoesNotContain("Vibrate", Output());

        PlayerPrefs.SetInt("VibrateOn", 1);
        SoundManager.instance.Vibrate();
        Assert.Contains("Handheld: Vibrate", Output());
    }

    private static void PlayEverything(SoundManager sound)
    {
        sound.ButtonClickAudio();
        sound.WrongLetterClickAudio();
        sound.WrongAnswerAudio();
        sound.CorrectAnswerAudio();
        sound.HintBombAudio();
        sound.CoinEarnedFromAdAudio();
        sound.LevelUpAudio();
        sound.FinishGameAudio();
        sound.PlayBackgroundMusic();
        sound.PauseBackgroundMusic();
        sound.UnpauseBackgroundMusic();
        sound.StopBackgroundMusic();
    }

    private string[] Lines()
    {
        // Splitting on both \r and \n and dropping empty entries gives one element per log line
        // whatever the line ending.
        return Output().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }
}

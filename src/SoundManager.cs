/*
 * Plays sound effects, background music and vibration as a singleton that persists across scenes.
 * Effects and the start of music are played only when the PlayerPrefs int under
 * Language.stringSoundOn is 1, and vibration only when the int under Language.stringVibrateOn is
 * 1. PlayerPrefs.GetInt returns 0 for a key that was never saved, so both stay off until something
 * stores 1. Stop, Pause and UnPause ignore the setting.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    //------------------------------------------
    // STATIC VARIABLE
    //------------------------------------------

    public static SoundManager instance = null;

    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    public AudioSource efxSource;

    // UI
    [Header("UI")]
    public AudioClip buttonClick;

    // Game
    [Header("Game")]
    public AudioClip wrongLetter;
    public AudioClip wrongAnswer;
    public AudioClip correctAnswer;
    public AudioClip hintBomb;
    public AudioClip CoinEarnedFromAd;
    public AudioClip LevelUp;

    // Background Music
    [Header("Background Music")]
    public AudioSource bgMusic;

    // Multiplayer
    [Header("Multiplayer")]
    public AudioClip finishGame;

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

    // Sound Effect Functions

    public void PlaySingleSound(AudioClip clip)
    {
        // The setting is read on every call, so a changed preference takes effect on the next
        // sound without restarting.
        if (PlayerPrefs.GetInt(Language.stringSoundOn) == 1)
        {
            // PlayOneShot lets clips overlap on the one efxSource instead of cutting off a clip
            // that is still playing.
            efxSource.PlayOneShot(clip);
        }       
    }

    public void ButtonClickAudio()
    {
        PlaySingleSound(buttonClick);
    }

    public void LevelUpAudio()
    {
        PlaySingleSound(LevelUp);
    }

    public void WrongLetterClickAudio()
    {
        PlaySingleSound(wrongLetter);
    }

    public void CoinEarnedFromAdAudio()
    {
        PlaySingleSound(CoinEarnedFromAd);
    }

    public void WrongAnswerAudio()
    {
        PlaySingleSound(wrongAnswer);
    }

    public void CorrectAnswerAudio()
    {
        PlaySingleSound(correctAnswer);
    }

    public void HintBombAudio()
    {
        PlaySingleSound(hintBomb);
    }

    public void FinishGameAudio()
    {
        PlaySingleSound(finishGame);
    }

    // Background Music Functions

    public void PlayBackgroundMusic()
    {            
        // Only the start of music is gated. Music already playing keeps going when the setting
        // changes, unless StopBackgroundMusic or PauseBackgroundMusic is called.
        if (PlayerPrefs.GetInt(Language.stringSoundOn) == 1)
        {
            bgMusic.Play();
        }
    }
        
    public void StopBackgroundMusic()
    {
        bgMusic.Stop();
    }

    public void PauseBackgroundMusic()
    {
        bgMusic.Pause();
    }

    public void UnpauseBackgroundMusic()
    {
        bgMusic.UnPause();
    }

    // Vibration Functions

    public void Vibrate()
    {
        // Handheld.Vibrate runs only when the vibrate key holds 1.
        if (PlayerPrefs.GetInt(Language.stringVibrateOn) == 1)
        {
            Handheld.Vibrate();
        }
    }

}

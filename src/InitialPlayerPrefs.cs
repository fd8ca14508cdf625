/*
 * Writes default settings into PlayerPrefs on Awake, but only for keys not stored yet, so choices
 * saved earlier survive. Sound and the top-bar hint icon start at 1, and vibration, the last
 * interstitial logo and the rated flag start at 0.
 */
using UnityEngine;

public class InitialPlayerPrefs : MonoBehaviour
{
    void Awake()
    {
        // this will initialize default states if they don't exist
        if (!PlayerPrefs.HasKey(Language.stringSoundOn))
        {
            PlayerPrefs.SetInt(Language.stringSoundOn, 1);
        }

        if (!PlayerPrefs.HasKey(Language.stringVibrateOn))
        {
            PlayerPrefs.SetInt(Language.stringVibrateOn, 0);
        }

        if (!PlayerPrefs.HasKey(Language.stringTopBarIconHint))
        {
            PlayerPrefs.SetInt(Language.stringTopBarIconHint, 1);
        }

        if (!PlayerPrefs.HasKey(Language.stringLastInterstitialLogo))
        {
            PlayerPrefs.SetInt(Language.stringLastInterstitialLogo, 0);
        }

        if (!PlayerPrefs.HasKey(Language.stringIsRatedApp))
        {
            PlayerPrefs.SetInt(Language.stringIsRatedApp, 0);
        }
    }
}

/*
 * Shows the coin count in the top bar: Start reads it from GameData once, and UpdateHintNumber
 * replaces it with whatever number the caller passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopBarIcon : MonoBehaviour
{
    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------
    public Text hintNumber;

    //------------------------------------------
    // INSPECTOR
    //------------------------------------------

    // Use this for initialization
    void Start()
    {
        hintNumber.text = GameData.instance.GetHint().ToString();
    }

    //------------------------------------------
    // PUBLIC FUNCTIONS
    //------------------------------------------
    public void UpdateHintNumber(int number)
    {
        // Does not read GameData itself, so the caller has to pass the current total, as the shop
        // does after each reward.
        hintNumber.text = number.ToString();
    }

}

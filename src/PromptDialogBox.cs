using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A dialog with one message that stays until its close button is pressed.
/// </summary>
public class PromptDialogBox : MonoBehaviour
{
    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    public Text descriptionText;

    //------------------------------------------
    // PUBLIC FUNCTIONS
    //------------------------------------------

    public void Open(string description)
    {
        descriptionText.text = description;
    }

    public void CloseButtonClick()
    {
        Destroy(gameObject);
    }
}

using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// A message that shows for a few seconds, then removes itself.
/// </summary>
public class MessageBox : MonoBehaviour
{
    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    public Text messageText;

    //------------------------------------------
    // PUBLIC FUNCTIONS
    //------------------------------------------

    public void Open(string message, float seconds)
    {
        messageText.text = message;
        StartCoroutine(Close(seconds));
    }

    //------------------------------------------
    // PRIVATE FUNCTIONS
    //------------------------------------------

    IEnumerator Close(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        Destroy(gameObject);
    }
}

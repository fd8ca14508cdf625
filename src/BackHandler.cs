using UnityEngine;

public enum CurrentScreen
{
    MAINMENU
}

/// <summary>
/// Remembers which screen is shown, so the back button knows where it is; kept across scenes.
/// </summary>
public class BackHandler : MonoBehaviour
{
    //------------------------------------------
    // STATIC VARIABLE
    //------------------------------------------

    public static BackHandler instance = null;

    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    public CurrentScreen currentScreen;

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
}

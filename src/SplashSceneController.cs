/*
 * Loads the saved game data first, then waits one second, marks the main menu as the current
 * screen and loads the "Main" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class SplashSceneController : MonoBehaviour 
{
    //------------------------------------------
    // CONSTRUCTOR
    //------------------------------------------

	void Start () 
    {
        GameData.instance.LoadGameData();
        StartCoroutine(LoadMainScene());
	}
	
    IEnumerator LoadMainScene()
    {
        yield return new WaitForSeconds(1f);
        BackHandler.instance.currentScreen = CurrentScreen.MAINMENU;
        SceneManager.LoadScene("Main");
    }
}

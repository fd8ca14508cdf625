/*
 * Drives the shop screen. Start fills its labels from Language texts and Configure amounts and
 * prices. Clicks go through a shared buttonClicked guard and then to an IAPManager found by tag,
 * or to AdsManager for a rewarded video. Rewards are added to the coin count through GameData
 * GetHint and SetHint, after which the TopBarIcon display is refreshed. The video handlers are
 * subscribed to EventHandler in OnEnable and removed in OnDisable, so they run only while this
 * object is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;

public class ShopSceneController : MonoBehaviour 
{
    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    public Text titleText;
    public Text hintsPackText;
    public Text freeHintsText;

    public Text hintPack1Text;
    public Text hintPack2Text;
    public Text hintPack3Text;
    public Text hintPack4Text;

    public Text hintPack1Cost;
    public Text hintPack2Cost;
    public Text hintPack3Cost;
    public Text hintPack4Cost;

    public Text watchVideoText;

    /// <summary>
    /// Shared by all three buttons, so one click blocks every button. The purchase and video clicks
    /// clear it after one second. The back click never clears it, because it loads another scene.
    /// </summary>
    private bool buttonClicked = false;

    void OnEnable()
    {
        // Removing the handlers in OnDisable with the same method groups keeps a disabled or
        // destroyed shop from being called, and keeps a handler from being added twice when the
        // object is enabled again.
        EventHandler.OnVideoAdWatchedSuccess += OnVideoAdWatchedSuccess;
        EventHandler.OnVideoAdWatchedFailed += OnVideoAdWatchedFailed;
    }

    void OnDisable()
    {
        EventHandler.OnVideoAdWatchedSuccess -= OnVideoAdWatchedSuccess;
        EventHandler.OnVideoAdWatchedFailed -= OnVideoAdWatchedFailed;
    }

    void Start () 
    {
        titleText.text = Language.instance.TextShop;
        hintsPackText.text = Language.instance.TextHintsPack;
        freeHintsText.text = Language.instance.TextFreeHints;

        // For example, a watchVideoHint of 10 gives "Watch video" on the first line and "+10
        // Coins" on the second.
        watchVideoText.text = Language.instance.TextWatchVideo + "\n+" + 
            Configure.instance.watchVideoHint.ToString() + " " + Language.instance.TextHints;

        // For example, a hintPack1Hint of 50 gives the label "+ 50 Coins".
        hintPack1Text.text = "+ " + Configure.instance.hintPack1Hint.ToString() + " " + Language.instance.TextHints;
        hintPack2Text.text = "+ " + Configure.instance.hintPack2Hint.ToString() + " " + Language.instance.TextHints;
        hintPack3Text.text = "+ " + Configure.instance.hintPack3Hint.ToString() + " " + Language.instance.TextHints;
        hintPack4Text.text = "+ " + Configure.instance.hintPack4Hint.ToString() + " " + Language.instance.TextHints;

        hintPack1Cost.text = Language.instance.TextDollarSign + Configure.instance.hintPack1Cost.ToString();
        hintPack2Cost.text = Language.instance.TextDollarSign + Configure.instance.hintPack2Cost.ToString();
        hintPack3Cost.text = Language.instance.TextDollarSign + Configure.instance.hintPack3Cost.ToString();
        hintPack4Cost.text = Language.instance.TextDollarSign + Configure.instance.hintPack4Cost.ToString();
    }
    	
    public void BackButtonClick()
    {
        if (buttonClicked)
        {
            return;
        }

        buttonClicked = true;    
        SoundManager.instance.ButtonClickAudio();

        BackHandler.instance.currentScreen = CurrentScreen.MAINMENU;
        SceneManager.LoadScene("Main");
    }

    public void HintPackButtonClick(int pack)
    {
        if (buttonClicked)
        {
            return;
        }

        buttonClicked = true;
        // The reset coroutine is started before the purchase, so a second tap within one second is
        // ignored whatever the purchase does.
        StartCoroutine(ResetButtonClicked());
        SoundManager.instance.ButtonClickAudio();
        StartCoroutine(BuyHintPack(pack));
    }

    IEnumerator BuyHintPack(int pack)
    {
        // Waits half a second after the click before looking up the IAPManager.
        yield return new WaitForSeconds(0.5f);
        IAPManager iap = GameObject.FindGameObjectWithTag("IAPManager").GetComponent<IAPManager>();

        if (iap != null)
        {
            iap.BuyHintPack(pack);
        } 
    }

    IEnumerator ResetButtonClicked()
    {
        yield return new WaitForSeconds(1f);
        buttonClicked = false;
    }

    public void WatchVideoButtonClick()
    {
        if (buttonClicked)
        {
            return;
        }

        buttonClicked = true;
        StartCoroutine(ResetButtonClicked());
        SoundManager.instance.ButtonClickAudio();
        StartCoroutine(ShowRewardedVideo());
    }

    IEnumerator ShowRewardedVideo()
    {
        yield return new WaitForSeconds(0.25f);

        // With no network, the player gets the dialog and AdsManager is not asked for a video at
        // all.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowDialogBox(Language.instance.TextNoInternetDescription);
        }
        else
        {
            AdsManager.instance.WatchRewardedVideo();
        }
    }

    private void ShowDialogBox(string descriptionMessage)
    {
        // Only one dialog can be shown at a time: while any object tagged DialogBox exists, the
        // new message is dropped.
        if (GameObject.FindGameObjectWithTag("DialogBox") == null)
        {
            GameObject Canvas = this.gameObject.transform.parent.gameObject;
            GameObject obj = Instantiate(Resources.Load(ResourceObject.dialogBox)) as GameObject;
            // Passing false keeps the prefab's local layout values instead of keeping its world
            // position under the new parent.
            obj.transform.SetParent(Canvas.transform, false);
            obj.GetComponent<PromptDialogBox>().Open(descriptionMessage);
        }
    }

    public void OnPurchaseSuccess(int pack)
    {
        GameObject Canvas = GameObject.Find("Canvas");
        GameObject obj = Instantiate(Resources.Load(ResourceObject.purchaseMessageBoxObject)) as GameObject;
        obj.transform.SetParent(Canvas.transform, false);
        obj.GetComponent<MessageBox>().Open(Language.instance.TextPurchaseSuccessful, 1f);

        // For example, a balance of 100 and pack 2 with a hintPack2Hint of 50 stores 150. A pack
        // number outside 1 to 4 still shows the success message but adds no coins.
        switch (pack)
        {
            case 1:
                GameData.instance.SetHint(GameData.instance.GetHint() + Configure.instance.hintPack1Hint);
                break;
            case 2:
                GameData.instance.SetHint(GameData.instance.GetHint() + Configure.instance.hintPack2Hint);
                break;
            case 3:
                GameData.instance.SetHint(GameData.instance.GetHint() + Configure.instance.hintPack3Hint);
                break;
            case 4:
                GameData.instance.SetHint(GameData.instance.GetHint() + Configure.instance.hintPack4Hint);
                break;
        }

        // The top bar gets the stored total read back from GameData, not a value worked out here.
        TopBarIcon topbar = GameObject.FindGameObjectWithTag("Top Bar Icon").GetComponent<TopBarIcon>();

        if (topbar != null)
        {
            topbar.UpdateHintNumber(GameData.instance.GetHint());
        }
    }

    private void OnVideoAdWatchedSuccess()
    {
        Debug.Log("Successfully watched Video Ad..!!");

        // Adds watchVideoHint to the stored coin count and shows the new total in the top bar the
        // same way OnPurchaseSuccess does.
        GameData.instance.SetHint(GameData.instance.GetHint() + 
            Configure.instance.watchVideoHint);

        TopBarIcon topbar = GameObject.FindGameObjectWithTag("Top Bar Icon").GetComponent<TopBarIcon>();

        if (topbar != null)
        {
            topbar.UpdateHintNumber(GameData.instance.GetHint());
        }

        SoundManager.instance.CoinEarnedFromAdAudio();
    }

    private void OnVideoAdWatchedFailed(string message)
    {
        Debug.Log("Error : " + message);

        // The event's own message text is shown, under the same single-dialog rule as
        // ShowDialogBox.
        ShowDialogBox(message);
    }
}

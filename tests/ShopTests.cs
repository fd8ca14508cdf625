/*
 * Opens the shop before each test and checks its labels, purchases that the stub store refuses or
 * approves, restoring purchases per platform, and the back button. The stub store answers inside
 * the click, but the coins arrive only after game time passes, so the tests call Engine.Advance
 * and check before and after.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
    private readonly ShopSceneController shop;

    public ShopTests()
    {
        shop = OpenShop();
    }

    [Fact]
    public void OpeningTheShopShowsThePacksPricesVideoOfferAndCoins()
    {
        Assert.Equal("Shop", shop.titleText.text);
        Assert.Equal("Coins pack", shop.hintsPackText.text);
        Assert.Equal("Free Coins", shop.freeHintsText.text);
        Assert.Equal(new[] { "+ 100 Coins", "+ 300 Coins", "+ 1000 Coins", "+ 2500 Coins" },
            new[] { shop.hintPack1Text.text, shop.hintPack2Text.text, shop.hintPack3Text.text, shop.hintPack4Text.text });
        Assert.Equal(new[] { "$0.99", "$1.99", "$4.99", "$9.99" },
            new[] { shop.hintPack1Cost.text, shop.hintPack2Cost.text, shop.hintPack3Cost.text, shop.hintPack4Cost.text });
        Assert.Equal("Watch video\n+10 Coins", shop.watchVideoText.text);
        // A new player starts with 50 coins.
        Assert.Equal("50", TopBarCoins());
    }

    [Fact]
    public void UnpaidPurchaseIsLoggedAndKeepsTheCoins()
    {
        Output();
        // Pack 2 goes to the store as product "hint_pack_2"; a refused payment is only logged,
        // with no coins and no message box.
        shop.HintPackButtonClick(2);
        Engine.Advance(0.5f);

        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'hint_pack_2', PurchaseFailureReason: PaymentDeclined", Output());
        Assert.Equal(50, GameData.instance.GetHint());
        Assert.Null(GameObject.Find("Purchase Message Box"));
    }

    [Fact]
    public void ApprovedPurchaseAddsThePackOnceAndThanksForASecond()
    {
        UnityPurchasing.approvePurchases = true;

        // Clicking pack 3 twice adds its 1000 coins once: 50 + 1000 = 1050.
        shop.HintPackButtonClick(3);
        shop.HintPackButtonClick(3);
        // At 0.4 s of game time nothing is credited yet; by 0.5 s the coins, the top bar and the
        // save all show 1050.
        Engine.Advance(0.4f);
        Assert.Equal(50, GameData.instance.GetHint());
        Engine.Advance(0.1f);

        Assert.Equal(1050, GameData.instance.GetHint());
        Assert.Equal("1050", TopBarCoins());
        Assert.Contains("\"Hint\":1050", SaveFile());
        GameObject message = GameObject.Find("Purchase Message Box");
        Assert.Equal("Thank you. Your purchase was successful.", message.GetComponent<MessageBox>().messageText.text);
        // The thank-you box sits under the Canvas and is gone one second later.
        Assert.Same(GameObject.Find("Canvas").transform, message.transform.parent);
        Engine.Advance(1f);
        Assert.Null(GameObject.Find("Purchase Message Box"));
    }

    [Fact]
    public void RestorePurchasesAsksTheStoreOnlyOnAnIPhone()
    {
        IAPManager iap = GameObject.FindGameObjectWithTag("IAPManager").GetComponent<IAPManager>();
        Output();

        iap.RestorePurchases();
        // On LinuxPlayer the restore is refused before the store is asked; on IPhonePlayer the
        // store's callback reports true.
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", Output());

        Application.platform = RuntimePlatform.IPhonePlayer;
        iap.RestorePurchases();
        Assert.Contains("RestorePurchases continuing: True.", Output());
    }

    [Fact]
    public void BackLeavesTheShopForTheMainMenu()
    {
        // Back loads the Main scene, which destroys the shop's Canvas, and sets the back handler
        // to the main menu.
        shop.BackButtonClick();

        Assert.Equal("Main", Engine.activeScene);
        Assert.Equal(CurrentScreen.MAINMENU, BackHandler.instance.currentScreen);
        Assert.Null(GameObject.Find("Canvas"));
    }
}

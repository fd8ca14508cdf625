using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own data folder, unpaid store, ready ads and the console's output; it
/// starts the game as the start does, through Program.Boot.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Directory.CreateTempSubdirectory("logoquiz-").FullName;
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Application.persistentDataPath = dataPath;
        Advertisement.videoReady = true;
        Advertisement.nextResult = ShowResult.Finished;
        UnityPurchasing.approvePurchases = false;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Engine.Reset();
        Console.SetOut(console);
        Directory.Delete(dataPath, true);
    }

    protected string SaveFile()
    {
        return File.ReadAllText(Path.Combine(dataPath, "data.txt"));
    }

    /// <summary>
    /// What the game has printed since the last call.
    /// </summary>
    protected string Output()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected ShopSceneController OpenShop()
    {
        Program.Boot();
        SceneManager.LoadScene("Shop");
        Engine.Frame();
        return GameObject.FindGameObjectWithTag("Shop Scene Controller").GetComponent<ShopSceneController>();
    }

    protected string TopBarCoins()
    {
        return GameObject.FindGameObjectWithTag("Top Bar Icon").GetComponent<TopBarIcon>().hintNumber.text;
    }
}

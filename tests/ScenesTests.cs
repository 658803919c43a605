using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScenesTests
{
    public ScenesTests()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.requested = null;
        Application.quitRequested = false;
        GlobalObserver.inst = new GlobalObserver();
    }

    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    [Fact]
    public void MainMenuLoadsTheLoadingScreenOpensLinksAndQuitsOnBack()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var menu = Make<MainMenuControll>("Menu");
        menu._Do = Make<Button>("Do");
        menu._More = Make<Button>("More");
        menu._PrivPolice = Make<Button>("PrivPolice");
        menu.gameObject.SendMessage("Start");
        Assert.Equal(-1, Screen.sleepTimeout);

        menu._Do.onClick.Invoke();
        Assert.Equal(1, SceneManager.requested);
        menu._More.onClick.Invoke();
        menu._PrivPolice.onClick.Invoke();

        Input.released = KeyCode.None;
        menu.gameObject.SendMessage("Update");
        Assert.False(Application.quitRequested);
        Input.released = KeyCode.Escape;
        menu.gameObject.SendMessage("Update");
        Assert.True(Application.quitRequested);
        Assert.Equal(new[] { "asks the player for WebCam", "an ad would show at scene loading", "opens market://search?q=pub:",
            "opens this is URL on Priv police", "quits" }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
    }
}

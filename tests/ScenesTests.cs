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

    [Fact]
    public void LoadingScreenFillsTheBarOverSeveralFramesThenAsksForMainscene()
    {
        var loading = Make<SceneLoading>("Loading");
        loading.loadingBar = Make<Image>("Bar");
        loading.gameObject.SendMessage("Start");
        Assert.Null(SceneManager.requested);
        while (MonoBehaviour.NextFrame())
            Assert.True(loading.loadingBar.fillAmount < 1f);
        Assert.Equal("mainscene", SceneManager.requested);
        Assert.Equal(0.75f, loading.loadingBar.fillAmount);
    }

    // A chooser group as a scene holds it: items 0, 1 and 2, with 2 locked in the Inspector.
    static Selector[] Group<T>(typetoogle type) where T : Component, new()
    {
        var selectors = new Selector[3];
        for (int i = 0; i < 3; i++)
        {
            var selector = Make<Button>(type + i.ToString()).gameObject.AddComponent<Selector>();
            selector.thisType = type;
            selector.number = i;
            selector.SelectedObject = new GameObject();
            selector.LockObject = new GameObject();
            selectors[i] = selector;
        }
        selectors[2].status = ToogleStatus.@lock;
        var toogles = Make<T>("Toogles");
        typeof(T).GetField("selectors").SetValue(toogles, selectors);
        toogles.gameObject.SendMessage("Awake");
        foreach (var selector in selectors)
            selector.gameObject.SendMessage("Awake");
        return selectors;
    }

    static void AssertStatus(Selector[] selectors, params ToogleStatus[] expected)
    {
        Assert.Equal(expected, Array.ConvertAll(selectors, s => s.status));
        Assert.Equal(Array.ConvertAll(expected, e => e == ToogleStatus.selected), Array.ConvertAll(selectors, s => s.SelectedObject.activeSelf));
        Assert.Equal(Array.ConvertAll(expected, e => e == ToogleStatus.@lock), Array.ConvertAll(selectors, s => s.LockObject.activeSelf));
    }

    [Fact]
    public void ClickingAnUnlockedItemRecordsAndSelectsItOnly()
    {
        var cabins = Group<CabineToogles>(typetoogle.Cabine);
        cabins[1].GetComponent<Button>().onClick.Invoke();
        Assert.Equal(1, GlobalObserver.inst.cabineNumber);
        AssertStatus(cabins, ToogleStatus.selectable, ToogleStatus.selected, ToogleStatus.@lock);

        var worlds = Group<WorldToogles>(typetoogle.World);
        worlds[1].GetComponent<Button>().onClick.Invoke();
        Assert.Equal(1, GlobalObserver.inst.WorldNumber);
        AssertStatus(worlds, ToogleStatus.selectable, ToogleStatus.selected, ToogleStatus.@lock);
    }

    [Fact]
    public void ClickingALockedItemOpensThePopupAndChangesNoChoice()
    {
        var popup = Make<popup>("Popup");
        popup.window = new GameObject();
        popup.window.SetActive(false);
        popup.message = Make<Text>("Message");
        popup.gameObject.SendMessage("Awake");
        var cabins = Group<CabineToogles>(typetoogle.Cabine);
        GlobalObserver.inst.cabineNumber = 5;

        cabins[2].GetComponent<Button>().onClick.Invoke();
        Assert.True(popup.window.activeSelf);
        Assert.Equal("Cabine2", popup.message.text);
        Assert.Equal(5, GlobalObserver.inst.cabineNumber);
        AssertStatus(cabins, ToogleStatus.selected, ToogleStatus.selectable, ToogleStatus.@lock);
    }

    [Fact]
    public void UnlockerSavesTheInspectorStateOnceThenFollowsTheSave()
    {
        var cabins = Group<CabineToogles>(typetoogle.Cabine);
        Assert.Equal(new[] { 1, 1, 0 }, Array.ConvertAll(cabins, s => PlayerPrefs.GetInt(s.gameObject.name)));
        AssertStatus(cabins, ToogleStatus.selected, ToogleStatus.selectable, ToogleStatus.@lock);

        PlayerPrefs.SetInt("Cabine1", 0);
        AssertStatus(Group<CabineToogles>(typetoogle.Cabine), ToogleStatus.selected, ToogleStatus.@lock, ToogleStatus.@lock);
    }
}

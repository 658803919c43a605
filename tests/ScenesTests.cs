/*
 * Builds each scene with Program.Load, clicks buttons by name and steps frames by hand, checking
 * GlobalObserver, PlayerPrefs, selector states and console text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scenes as the example builds them for the engine.
public class ScenesTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this resets the shared static state, including a
    /// fresh GlobalObserver, before each test.
    /// </summary>
    public ScenesTests()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.requested = null;
        Application.quitRequested = false;
        GlobalObserver.inst = new GlobalObserver();
    }

    static T Find<T>(string name) where T : Component
    {
        return Program.scene.First(o => o.name == name).GetComponent<T>();
    }

    static void Click(string name)
    {
        Find<Button>(name).onClick.Invoke();
    }

    [Fact]
    public void MainMenuLoadsTheLoadingScreenOpensLinksAndQuitsOnBack()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Load(0);
        Assert.Equal(-1, Screen.sleepTimeout);

        Click("Do");
        // Do only requests scene 1; no frame runs, so the menu stays built and More and PrivPolice
        // can still be clicked.
        Assert.Equal(1, SceneManager.requested);
        Click("More");
        Click("PrivPolice");

        var menu = Find<MainMenuControll>("Menu").gameObject;
        // Update with no key released leaves the game running; a released Escape quits.
        Input.released = KeyCode.None;
        menu.SendMessage("Update");
        Assert.False(Application.quitRequested);
        Input.released = KeyCode.Escape;
        menu.SendMessage("Update");
        Assert.True(Application.quitRequested);
        Assert.Equal("scene 0\nasks the player for WebCam\nan ad would show at scene loading\nopens market://search?q=pub:\n"
            + "opens this is URL on Priv police\nquits\n", output.ToString());
    }

    [Fact]
    public void LoadingScreenFillsTheBarOverSeveralFramesThenAsksForMainscene()
    {
        Program.Load(1);
        var bar = Find<Image>("Bar");
        Assert.Null(SceneManager.requested);
        // The load routine already ran to its first yield; each frame steps it, and the bar stays
        // below full.
        while (MonoBehaviour.NextFrame())
            Assert.True(bar.fillAmount < 1f);
        Assert.Equal("mainscene", SceneManager.requested);
        // The bar ends at 0.75, one step short of the progress of 1 at which the routine stops and
        // asks for mainscene.
        Assert.Equal(0.75f, bar.fillAmount);
    }

    /// <summary>
    /// Checks each status, and that SelectedObject is active only when selected and LockObject only
    /// when locked.
    /// </summary>
    static void AssertStatus(Selector[] selectors, params ToogleStatus[] expected)
    {
        Assert.Equal(expected, Array.ConvertAll(selectors, s => s.status));
        Assert.Equal(Array.ConvertAll(expected, e => e == ToogleStatus.selected), Array.ConvertAll(selectors, s => s.SelectedObject.activeSelf));
        Assert.Equal(Array.ConvertAll(expected, e => e == ToogleStatus.@lock), Array.ConvertAll(selectors, s => s.LockObject.activeSelf));
    }

    [Fact]
    public void ClickingAnUnlockedItemRecordsAndSelectsItOnly()
    {
        Program.Load("mainscene");
        Click("Cabine1");
        Assert.Equal(1, GlobalObserver.inst.cabineNumber);
        // Cabin 0 loses the selection and cabin 2 keeps its lock.
        AssertStatus(CabineToogles.inst.selectors, ToogleStatus.selectable, ToogleStatus.selected, ToogleStatus.@lock);
        Click("World1");
        Assert.Equal(1, GlobalObserver.inst.WorldNumber);
        AssertStatus(WorldToogles.inst.selectors, ToogleStatus.selectable, ToogleStatus.selected);
    }

    [Fact]
    public void ClickingALockedItemOpensThePopupAndChangesNoChoice()
    {
        Program.Load("mainscene");
        // 5 matches no selector, so any change to the choice would show.
        GlobalObserver.inst.cabineNumber = 5;
        Assert.False(popup.inst.window.activeSelf);

        Click("Cabine2");
        Assert.True(popup.inst.window.activeSelf);
        Assert.Equal("Cabine2", popup.inst.message.text);
        Assert.Equal(5, GlobalObserver.inst.cabineNumber);
        AssertStatus(CabineToogles.inst.selectors, ToogleStatus.selected, ToogleStatus.selectable, ToogleStatus.@lock);
    }

    [Fact]
    public void UnlockerSavesTheInspectorStateOnceThenFollowsTheSave()
    {
        Program.Load("mainscene");
        // The first load saves each cabin's Inspector state under its object name: 1 for unlocked,
        // 0 for the locked cabin 2.
        Assert.Equal(new[] { 1, 1, 0 }, Array.ConvertAll(CabineToogles.inst.selectors, s => PlayerPrefs.GetInt(s.gameObject.name)));
        AssertStatus(CabineToogles.inst.selectors, ToogleStatus.selected, ToogleStatus.selectable, ToogleStatus.@lock);

        // Once saved, the stored value wins: 0 makes cabin 1 load locked.
        PlayerPrefs.SetInt("Cabine1", 0);
        Program.Load("mainscene");
        AssertStatus(CabineToogles.inst.selectors, ToogleStatus.selected, ToogleStatus.@lock, ToogleStatus.@lock);
    }
}

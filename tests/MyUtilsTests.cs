/*
 * Exercises the MyUtils helpers: random picks, searches over audio sources, colour fades on
 * images, and bools kept in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MyUtilsTests
{
    [Fact]
    public void RandomElementGivesDefaultWhenEmptyElseAnElement()
    {
        // An empty list yields the default, null for strings.
        Assert.Null(new List<string>().RandomElement());
        var list = new[] { "a", "b", "c" };
        Assert.Contains(list.RandomElement(), list);
    }

    [Fact]
    public void AudioSourcesAreFoundByClipNameEmptinessAndPlaying()
    {
        var empty = new AudioSource { isPlaying = true };
        var horn = new AudioSource { clip = new AudioClip { name = "horn" }, isPlaying = true };
        var bell = new AudioSource { clip = new AudioClip { name = "bell" } };
        var sources = new[] { empty, horn, bell };
        Assert.Same(bell, sources.GetElementAtName("bell"));
        Assert.Null(sources.GetElementAtName("door"));
        // bell is the only source not playing, and empty the only one without a clip.
        Assert.Same(empty, sources.GetEmptySrc());
        Assert.Same(bell, sources.GetNotPlaying());
    }

    [Fact]
    public void ColorsMoveTowardTheTargetByOneLessTheTime()
    {
        var image = new Image { color = new Color(0f, 0f, 0f) };
        // A time of 1 leaves the colour, 0.9 moves a tenth of the way (red 0 to 0.1), and 0
        // reaches the target.
        image.ToWhite(1f);
        Assert.Equal(new Color(0f, 0f, 0f), image.color);
        image.ToColor(new Color(1f, 0f, 0f), 0.9f);
        Assert.Equal(0.1f, image.color.r, 5);
        image.ToGray(0f);
        Assert.Equal(Color.gray, image.color);
    }

    [Fact]
    public void BoolsAreSavedAsOneOrZero()
    {
        PlayerPrefs.DeleteAll();
        // Reading a missing key returns false and writes the key.
        Assert.False(MyUtils.LoadBool("sound"));
        Assert.True(PlayerPrefs.HasKey("sound"));
        MyUtils.SaveBool("sound", true);
        Assert.True(MyUtils.LoadBool("sound"));
        // Only 1 reads as true; 2 reads as false.
        PlayerPrefs.SetInt("sound", 2);
        Assert.False(MyUtils.LoadBool("sound"));
    }
}

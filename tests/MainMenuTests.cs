using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's stand-in is static, so the tests run one after another, each on a fresh scene.
public class MainMenuTests
{
    readonly StringWriter printed = new StringWriter();
    readonly MainMenu menu;

    public MainMenuTests()
    {
        Program.Build();
        menu = Program.Menu;
        Console.SetOut(printed);
    }

    /// <summary>
    /// Returns every line printed since construction, so later asserts must repeat the earlier
    /// lines.
    /// </summary>
    string[] Printed() => printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    [Fact]
    public void PlayAndMoreShowOnlyAfterTheIntro()
    {
        // 1.9 s is 114 frames and 0.2 s more makes 126, so the buttons must appear between t = 1.9
        // and t = 2.1.
        Program.Do("wait 1.9");
        Assert.False(menu.Playbtn.activeSelf || menu.Morebtn.activeSelf || menu.PlayImg.activeSelf || menu.MoreImg.activeSelf);
        Program.Do("wait 0.2");
        Assert.True(menu.Playbtn.activeSelf && menu.Morebtn.activeSelf);
    }

    [Fact]
    public void LightBlinksTitleScalesAndWeaponHidesFrom3To4Point5Seconds()
    {
        int lightChanges = 0;
        bool light = true;
        HashSet<float> scales = new HashSet<float>();
        // 46 steps of 0.1 s reach t = 4.6; the weapon must be hidden only for steps 30 to 44, that
        // is t = 3.0 to 4.4.
        for (int step = 1; step <= 46; step++)
        {
            Program.Do("wait 0.1");
            if (light != menu.LightOn.activeSelf)
                (light, lightChanges) = (!light, lightChanges + 1);
            // Rounding to two places lets the interpolated scale match 0.8 and 1 exactly.
            scales.Add(MathF.Round(menu.TitleImg.transform.localScale.x, 2));
            Assert.Equal(step < 30 || step >= 45, menu.WaponRightnew.activeSelf);
        }
        Assert.True(lightChanges >= 4);
        Assert.Contains(0.8f, scales);
        Assert.Contains(1f, scales);
    }

    [Fact]
    public void EscapeQuitsOnlyWhileTheMainMenuShows()
    {
        menu.MainMenuParent.SetActive(false);
        Program.Do("key Escape");
        Assert.Empty(Printed());
        menu.MainMenuParent.SetActive(true);
        Program.Do("key Escape");
        Assert.Equal(new[] { "Application.Quit" }, Printed());
    }

    [Fact]
    public void PlayOpensPlayerSelectionThenABannerTwoSecondsLater()
    {
        Assert.Contains("screen=playerSelectionMenu", Program.Do("click MainMenu Play"));
        Assert.True(menu.PlayerGroup.activeSelf && menu.PlayerSelectionmenuParent.activeSelf && !menu.MainMenuParent.activeSelf);
        Program.Do("wait 1.9");
        Assert.Equal(new[] { "AudioSource.Play Click" }, Printed());
        Program.Do("wait 0.2");
        Assert.Equal(new[] { "AudioSource.Play Click", "BannerView.Show Bottom" }, Printed());
    }

    [Fact]
    public void MoreAndReviewOpenTheStoreAndOtherNamesDoNothing()
    {
        Program.Do("click MainMenu More");
        Program.Do("click MainMenu Review");
        Program.Do("click MainMenu Shop");
        Assert.Equal(new[] {
            "Application.OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", "AudioSource.Play Click",
            "Application.OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.halloweenzombiefight", "AudioSource.Play Click" }, Printed());
    }

    /// <summary>
    /// Each popup takes only its own spelling of ok; the other spelling changes nothing and prints
    /// nothing.
    /// </summary>
    [Theory]
    [InlineData("UnsufficentCoinsForPlayerselection", "ok", "Ok")]
    [InlineData("UnsufficentCoinsMenu", "Ok", "ok")]
    public void CoinsPopupOpensTheInAppMenuOnlyOnItsOwnSpelling(string popup, string ok, string otherSpelling)
    {
        Assert.Contains("screen=mainMenu", Program.Do($"click {popup} {otherSpelling}"));
        Assert.Empty(Printed());
        Assert.Matches("screen=InnAppmenu .*InAppMenuParent", Program.Do($"click {popup} {ok}"));
        Assert.Equal(new[] { "AudioSource.Play Click" }, Printed());
    }

    [Fact]
    public void BackgroundOffsetFollowsTotalTime()
    {
        // 240 frames bring t to about 4 before the offset is read.
        Assert.EndsWith("offset=-2.00", Program.Do("wait 4"));
        Assert.Equal(1, Program.Background.GetMaterial().GetTextureOffset("_MainTex").y);
    }
}

using System;
using System.IO;
using GoogleMobileAds;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartAppliesTheSavedMusicChoice()
    {
        PlayerPrefs.SetInt("SesTercihFonMainMenu", 1);
        Load(0);

        Assert.False(Sound("Main Camera").isPlaying);
        Assert.Equal("SesKapat", Shown(Script<MainScene>().SesButonum));
    }

    [Fact]
    public void SesKisTogglesMusicSpriteAndSavedChoice()
    {
        Load(0);
        Click("SesKis");
        Assert.False(Sound("Main Camera").isPlaying);
        Assert.Equal("SesKapat", Shown(Script<MainScene>().SesButonum));
        Assert.Equal(1, PlayerPrefs.GetInt("SesTercihFonMainMenu"));

        Click("SesKis");
        Assert.True(Sound("Main Camera").isPlaying);
        Assert.Equal("SesAc", Shown(Script<MainScene>().SesButonum));
        Assert.Equal(0, PlayerPrefs.GetInt("SesTercihFonMainMenu"));
    }

    [Theory]
    [InlineData("ShipsButtonClick", 1, 5)]
    [InlineData("WhichGameButtonClick", 2, 5)]
    [InlineData("MemoryGameButtonClick", 3, 0)]
    [InlineData("PuzzleGameButtonClick", 4, 0)]
    [InlineData("SeaAnimalsButtonClick", 5, 0)]
    public void GameButtonsLoadTheirScenes(string button, int scene, float acilisDegeri)
    {
        PlayerPrefs.SetFloat("AcilisDegeri", 5);
        Load(0);
        Click(button);

        Assert.Equal(scene, Scene);
        Assert.Equal(acilisDegeri, PlayerPrefs.GetFloat("AcilisDegeri"));
    }

    // The host's own loop: the store link is shown, and CikisButon ends the program there.
    [Fact]
    public void HostOpensTheLinkAndEndsOnCikisButon()
    {
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        Console.SetIn(new StringReader("BegenButon\nCikisButon\nShipsButtonClick\n"));
        Host.Main();

        Assert.Contains(", opened market://details?id=", screen.ToString());
        Assert.Contains(", quit", screen.ToString());
        Assert.DoesNotContain("scene 1", screen.ToString());
    }

    // The banner is on in each game scene, and its exit goes to the menu, where the banner is off,
    // with an interstitial; each interstitial is used once, so the next exit shows a new one.
    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(4)]
    public void ExitGoesToTheMenuWithAnInterstitial(int scene)
    {
        for (int i = 0; i < 2; i++)
        {
            Load(scene);
            Assert.True(BannerClient.OnScreen);
            int shown = InterstitialClient.Shown;

            Click("exit");
            Assert.Equal(0, Scene);
            Assert.False(BannerClient.OnScreen);
            Assert.Equal(shown + 1, InterstitialClient.Shown);
        }
    }
}

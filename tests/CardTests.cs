/*
 * Checks the card scene through asserts on the shown name, picture, sound, buttons and banner: the
 * first card, stepping and wrapping, in-order versus random steps, the timed slideshow, swipes and
 * muting. Random behaviour is covered by repeating a step many times and collecting the outcomes
 * in a set that must reach all four cards.
 */
using System.Collections.Generic;
using GoogleMobileAds;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scene 1: the cards Ship, Sailboat, Submarine, Ferry, in order, the slideshow stopped.
public class CardTests : SceneTest
{
    /// <summary>
    /// A property, so the script is looked up again on every read rather than cached across loads.
    /// </summary>
    static VegetablesCode Cards { get { return Script<VegetablesCode>(); } }
    static string Name { get { return GameObject.Find("AnimalName").GetComponent<Text>().text; } }

    [Fact]
    public void StartShowsACardWithItsNameSoundAndTheBanner()
    {
        HashSet<int> first = new HashSet<int>();
        for (int i = 0; i < 100; i++)
        {
            Load(1);
            first.Add(Cards.ActiveImage);
            // The card's name, picture and sound clip must all agree with the active index.
            Assert.Equal(Cards.PhotoNames[Cards.ActiveImage].name, Name);
            Assert.Equal(Name, Cards.GetComponent<Image>().overrideSprite.name);
            Assert.Equal(Name, Cards.GetComponent<AudioSource>().clip.name);
            Assert.True(Cards.GetComponent<AudioSource>().isPlaying);
            Assert.True(BannerClient.OnScreen);
        }
        // The last card can be the first one shown too.
        Assert.Equal(4, first.Count);
    }

    [Fact]
    public void NextAndBackStepAndWrapAtBothEnds()
    {
        Load(1);
        // Index 3 is the last of four, so Next wraps to 0, "Ship", and Back from 0 wraps to 3,
        // "Ferry".
        Cards.ActiveImage = 3;
        Click("NextImage");
        Assert.Equal("Ship", Name);
        Assert.Equal("Ship", Cards.GetComponent<AudioSource>().clip.name);
        Click("BackImage");
        Assert.Equal("Ferry", Name);
        Click("BackImage");
        Assert.Equal("Submarine", Name);
        Click("NextImage");
        Assert.Equal("Ferry", Name);
    }

    [Fact]
    public void RastgeleSiraliSwitchesBetweenInOrderAndRandomSteps()
    {
        Load(1);
        Click("RastgeleSirali");
        // The builder starts in order, so one click switches to random steps and the button shows
        // the in-order picture.
        Assert.Equal("Sirali", Shown(Cards.SiraliRastgeleButonum));
        HashSet<int> steps = new HashSet<int>();
        for (int i = 0; i < 50; i++)
        {
            Cards.ActiveImage = 0;
            Click("NextImage");
            steps.Add(Cards.ActiveImage);
        }
        // Index 0 must appear among the results, so a random step from card 0 can stay on card 0.
        Assert.Equal(4, steps.Count);

        Click("RastgeleSirali");
        Assert.Equal("Rastgele", Shown(Cards.SiraliRastgeleButonum));
        Cards.ActiveImage = 0;
        Click("NextImage");
        // Back in order, a step from 0 goes to exactly 1.
        Assert.Equal(1, Cards.ActiveImage);
    }

    [Fact]
    public void SlideshowMovesOnEveryFiveSecondsUntilStopped()
    {
        Load(1);
        Cards.ActiveImage = 0;
        Click("SlaytAcikKapali");
        Assert.Equal("Durdur", Shown(Cards.SlideButonum));
        // While the slideshow runs, Next is disabled and Back painted black.
        Assert.False(Cards.NextButon.enabled);
        Assert.Equal(Color.black, Cards.BackButon.image.color);
        // Next is disabled, so this click is refused and the card stays 0 until the timer steps.
        Click("NextImage");
        // The clock counts milliseconds, so 4.9 s ends at 4900, before the step due at 5000, and
        // 0.1 s more reaches it exactly.
        Engine.Wait(4.9f);
        Assert.Equal(0, Cards.ActiveImage);
        Engine.Wait(0.1f);
        Assert.Equal(1, Cards.ActiveImage);
        Engine.Wait(5);
        Assert.Equal(2, Cards.ActiveImage);

        Click("SlaytAcikKapali");
        // Once stopped, ten seconds pass without a step.
        Engine.Wait(10);
        Assert.Equal(2, Cards.ActiveImage);
        Assert.Equal("Slayt", Shown(Cards.SlideButonum));
        Assert.True(Cards.BackButon.enabled);
        Assert.Equal(Color.red, Cards.NextButon.image.color);
    }

    [Fact]
    public void SwipeLeftGoesForwardRightGoesBackTapsAndTheSlideshowIgnoreIt()
    {
        Load(1);
        Cards.ActiveImage = 1;
        // Moving left, from 800 to 200, goes forward; moving right goes back; a tap at 500 leaves
        // the card alone.
        Swipe(800, 200);
        Assert.Equal("Submarine", Name);
        Swipe(200, 800);
        Assert.Equal("Sailboat", Name);
        Swipe(500, 500);
        Assert.Equal("Sailboat", Name);

        Click("SlaytAcikKapali");
        Swipe(800, 200);
        Assert.Equal("Sailboat", Name);
    }

    [Fact]
    public void SesKisMutesAndUnmutesAndTekrarSoyleRepeatsOnlyWithSound()
    {
        Load(1);
        AudioSource sound = Cards.GetComponent<AudioSource>();
        Click("SesKis");
        Assert.Equal("SesKapat", Shown(Cards.SesButonum));
        Assert.False(sound.isPlaying);
        // While muted, neither stepping nor repeating starts the sound.
        Click("NextImage");
        Click("TekrarSoyle");
        Assert.False(sound.isPlaying);

        Click("SesKis");
        Assert.Equal("SesAc", Shown(Cards.SesButonum));
        Click("TekrarSoyle");
        Assert.True(sound.isPlaying);
        Assert.Equal(Name, sound.clip.name);
    }

    /// <summary>
    /// The press and the release each run in a frame of their own.
    /// </summary>
    static void Swipe(float from, float to)
    {
        Engine.Mouse(true, from);
        Engine.Mouse(false, to);
    }
}

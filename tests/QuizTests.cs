/*
 * Tests the picture quiz in scene 2 through the script's Photos sprites, its RandomThing and
 * BackRandomThing fields, and the text and clip of AnimalName. AssertARound states what every
 * round must hold: four different pictures, the asked name among them, and a question and clip
 * that both name it. The other tests click nexttt, Backkk, Denetle, SesKis and TekrarSoyle, and
 * use Engine.Wait to step time, because the speech and the next round come after delays.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scene 2: four of Cat, Dog, Cow, Horse, Duck, and one of them asked.
public class QuizTests : SceneTest
{
    static WhichGameCode Quiz { get { return Script<WhichGameCode>(); } }
    static string[] Pictures { get { return Quiz.Photos.Select(p => p.overrideSprite.name).ToArray(); } }
    static string Question { get { return GameObject.Find("AnimalName").GetComponent<Text>().text; } }

    static void AssertARound()
    {
        Assert.Equal(4, Pictures.Distinct().Count());
        Assert.Contains(Quiz.RandomThing, Pictures);
        Assert.Equal("Which is " + Quiz.RandomThing + " ?", Question);
        // The clip must carry the asked name, so the spoken word matches the text.
        Assert.Equal(Quiz.RandomThing, Sound("AnimalName").clip.name);
    }

    [Fact]
    public void StartShowsFourPicturesAndSpeaksTheAskedOneAfterASecond()
    {
        Load(2);
        AssertARound();
        Assert.False(Sound("AnimalName").isPlaying);
        // The asked name is spoken one second after the round starts, not at once.
        Engine.Wait(1);
        Assert.True(Sound("AnimalName").isPlaying);
        Assert.True(GoogleMobileAds.BannerClient.OnScreen);
    }

    [Fact]
    public void NextttGivesANewRoundFromAllPictures()
    {
        Load(2);
        HashSet<string> seen = new HashSet<string>();
        // Fifty rounds give the random picks room to show all five animals; each new round keeps
        // the previous asked name in BackRandomThing.
        for (int i = 0; i < 50; i++)
        {
            string asked = Quiz.RandomThing;
            Click("nexttt");
            AssertARound();
            Assert.Equal(asked, Quiz.BackRandomThing);
            seen.UnionWith(Pictures);
        }
        Assert.Equal(5, seen.Count);
    }

    [Fact]
    public void BackkkGoesBackOnceARound()
    {
        Load(2);
        string question = Question;
        // With no earlier round, Backkk changes nothing and the button stays enabled.
        Click("Backkk");
        Assert.Equal(question, Question);
        Assert.True(Quiz.BackButon.enabled);

        string[] pictures = Pictures;
        Click("nexttt");
        // Only one step is kept: going back restores the old pictures and question, then disables
        // the button and turns it black until nexttt makes it red again.
        Click("Backkk");
        Assert.Equal(pictures, Pictures);
        Assert.Equal(question, Question);
        Assert.False(Quiz.BackButon.enabled);
        Assert.Equal(Color.black, Quiz.BackButon.image.color);

        Click("nexttt");
        Assert.True(Quiz.BackButon.enabled);
        Assert.Equal(Color.red, Quiz.BackButon.image.color);
    }

    // Each picture's own DetectButton: a wrong answer plays the wrong-answer sound; the right one
    // cheers, leaves only its picture, animates it and starts a new round 2 s later.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void DenetleTellsRightFromWrong(int right)
    {
        Load(2);
        string[] names = { "PhotoImage", "PhotoImage (1)", "PhotoImage (2)", "PhotoImage (3)" };
        // Fixing the asked name makes the right picture known; the wrong one is the next index mod
        // 4, so right = 3 clicks "PhotoImage".
        Quiz.RandomThing = Pictures[right];
        Click("Denetle", names[(right + 1) % 4]);
        Assert.True(Sound("Panel").isPlaying);
        Assert.False(Sound("Canvas").isPlaying);

        // A new round brings a new script instance, so the reference shows when the 2 s delay has
        // passed.
        WhichGameCode round = Quiz;
        Click("Denetle", names[right]);
        Assert.True(Sound("Canvas").isPlaying);
        // Only the right picture is still found by name; the other three are gone until the new
        // round.
        Assert.Equal(new[] { names[right] }, names.Where(n => GameObject.Find(n) != null));
        Assert.True(GameObject.Find(names[right]).GetComponent<Animator>().enabled);
        Engine.Wait(1.9f);
        Assert.Same(round, Quiz);
        Engine.Wait(0.1f);
        Assert.NotSame(round, Quiz);
        Assert.All(names, n => Assert.NotNull(GameObject.Find(n)));
    }

    [Fact]
    public void SesKisMutesAndUnmutesAndTekrarSoyleRepeatsOnlyWithSound()
    {
        // A saved 1 starts the scene muted, so neither the delayed speech nor TekrarSoyle plays.
        PlayerPrefs.SetInt("SesTercihResimMenu", 1);
        Load(2);
        Engine.Wait(1);
        Assert.False(Sound("AnimalName").isPlaying);
        Assert.Equal("SesKapat", Shown(Quiz.SesButonum));
        Click("TekrarSoyle");
        Assert.False(Sound("AnimalName").isPlaying);

        // Unmuting starts the music on Main Camera, and the name is spoken again a second later.
        Click("SesKis");
        Assert.True(Sound("Main Camera").isPlaying);
        Engine.Wait(1);
        Assert.True(Sound("AnimalName").isPlaying);

        Click("SesKis");
        Assert.False(Sound("Main Camera").isPlaying);
        Assert.False(Sound("AnimalName").isPlaying);
        // Muting again saves 1.
        Assert.Equal(1, PlayerPrefs.GetInt("SesTercihResimMenu"));
        Click("SesKis");
        // The speech is paused, so only TekrarSoyle can be playing it afterwards.
        Sound("AnimalName").Pause();
        Click("TekrarSoyle");
        Assert.True(Sound("AnimalName").isPlaying);
    }
}

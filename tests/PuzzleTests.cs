/*
 * Tests the tile-swapping puzzle in scene 4 by saving choices in PlayerPrefs, loading the scene,
 * clicking buttons and pieces, and reading back the board script, the photo sprite and each
 * piece's image offset. Place gives the offset a piece index must show to be in place, and Solve
 * uses it to pair each misplaced piece with the piece holding its part, so the win, sound and
 * reset tests can reach a solved board. The base class clears PlayerPrefs before each test, so
 * each test sets only the choices it relies on.
 */
using System.Linq;
using GoogleMobileAds;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scene 4: the photos Lion, Elephant, Giraffe.
public class PuzzleTests : SceneTest
{
    static gameBoard Board { get { return Script<gameBoard>(); } }
    static string Photo { get { return GameObject.Find("orjinalFotograf").GetComponent<Image>().sprite.name; } }

    // Piece n sits at [n / size, n % size] and is in place showing that cell's part of the photo.
    static Vector2 Place(int n, int size)
    {
        // The row is found by integer division before scaling, so with n = 5 and size = 3 the row
        // is 1 and the column 2, giving (1/3, 2/3).
        return new Vector2(n / size * (1.0f / size), n % size * (1.0f / size));
    }

    // Clicks pairs of pieces until the board is solved; no swap before the last one wins.
    static void Solve()
    {
        // The array is taken once; a swap moves only piece n and its partner, and the partner
        // can't be an earlier piece, because those already show their own places.
        puzzleSection[] pieces = Host.Pieces();
        int size = Board.m_size;
        for (int n = 0; n < pieces.Length; n++)
        {
            if (pieces[n].CheckGoodPlacement()) continue;
            // The finish panel must stay hidden while any piece is still out of place.
            Assert.False(Board.gameFinishPanel.activeSelf);
            pieces[n].PieceButtonClick();
            Assert.Same(pieces[n], Board.GetSelection());
            // The partner is the piece now showing piece n's part; after the swap, n is in place
            // and the selection is cleared.
            pieces.First(p => p.GetImageOffset() == Place(n, size)).PieceButtonClick();
            Assert.Null(Board.GetSelection());
            Assert.True(pieces[n].CheckGoodPlacement());
        }
        Assert.True(Board.gameFinishPanel.activeSelf);
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, 3)]
    [InlineData(2, 4)]
    [InlineData(3, 5)]
    public void AwakeTakesThePhotoAndSizeFromTheSavedChoices(float choice, int size)
    {
        // Choices 0 to 3 map to sizes 2 to 5, and photo index 2 is Giraffe, the third of Lion,
        // Elephant, Giraffe.
        PlayerPrefs.SetFloat("PuzzleAcilisDegeri", choice);
        PlayerPrefs.SetInt("aktifFotograf", 2);
        Load(4);

        Assert.Equal(size * size, Host.Pieces().Length);
        Assert.Equal("Giraffe", Photo);
        Assert.All(Host.Pieces(), p => Assert.Equal("Giraffe", p.GetComponent<RawImage>().texture.name));
    }

    [Fact]
    public void StartBuildsAShuffledGridThatNeverStartsSolved()
    {
        // The shuffle is random, so it is repeated; no saved size gives a 2 by 2 board.
        for (int i = 0; i < 100; i++)
        {
            Load(4);
            Assert.False(Board.CheckBoard());
            // Both sides are sorted, so this checks that the offsets are exactly the four places
            // in any order.
            Assert.Equal(Enumerable.Range(0, 4).Select(n => Place(n, 2)).OrderBy(v => v.x).ThenBy(v => v.y),
                Host.Pieces().Select(p => p.GetImageOffset()).OrderBy(v => v.x).ThenBy(v => v.y));
        }
    }

    [Fact]
    public void SolvingWinsWithSoundAndANewGridFollows()
    {
        // Choice 1 gives a 3 by 3 board, so the new grid after the win has 9 pieces.
        PlayerPrefs.SetFloat("PuzzleAcilisDegeri", 1);
        Load(4);
        Click("startButton");
        puzzleSection[] solved = Host.Pieces();
        Solve();
        Assert.True(Sound("gameFinishPanel").isPlaying);

        // Three seconds after the win, the finish panel is hidden, the start panel and banner are
        // back, and every piece object has been replaced.
        Engine.Wait(3);
        Assert.False(Board.gameFinishPanel.activeSelf);
        Assert.True(Board.panelKaybol.activeSelf);
        Assert.True(BannerClient.OnScreen);
        Assert.Empty(Host.Pieces().Intersect(solved));
        Assert.Equal(9, Host.Pieces().Length);
        Assert.False(Board.CheckBoard());
    }

    [Fact]
    public void SesKisTogglesTheWinSound()
    {
        Load(4);
        // Muting before solving means the win sound must not play.
        Click("SesKis");
        Assert.Equal("SesKapat", Shown(Board.SesButonum));
        Solve();
        Assert.False(Sound("gameFinishPanel").isPlaying);

        Click("SesKis");
        Assert.Equal("SesAc", Shown(Board.SesButonum));
        // The second click unmutes and saves 0.
        Assert.Equal(0, PlayerPrefs.GetInt("SesTercihPuzzleGame"));
    }

    [Theory]
    [InlineData("EasyButtonClick", 2)]
    [InlineData("MediumButtonClick", 3)]
    [InlineData("MediumButtonClick1", 4)]
    [InlineData("HardButtonClick", 5)]
    public void SizeButtonsSaveTheSizeAndReload(string button, int size)
    {
        Load(4);
        Click(button);
        Assert.Equal(size * size, Host.Pieces().Length);

        // menuButton reloads the scene, so a new board script must appear that keeps the saved
        // size.
        gameBoard before = Board;
        Click("startButton");
        Click("menuButton");
        Assert.NotSame(before, Board);
        Assert.Equal(size * size, Host.Pieces().Length);
        Assert.True(Board.panelKaybol.activeSelf);
    }

    [Fact]
    public void ChangeButtonMovesToTheNextPhotoAndRemembersIt()
    {
        Load(4);
        // A piece is selected first, to show that changing the photo clears the selection.
        Host.Pieces()[0].PieceButtonClick();
        Click("changeButton");
        Assert.Equal("Elephant", Photo);
        Assert.Equal(4, Host.Pieces().Length);
        Assert.Null(Board.GetSelection());
        Click("changeButton");
        Assert.Equal("Giraffe", Photo);
        // Giraffe is saved as index 2, so a reload keeps it, and the next change wraps around to
        // Lion.
        Assert.Equal(2, PlayerPrefs.GetInt("aktifFotograf"));
        Assert.Equal("Giraffe", Host.Pieces()[0].GetComponent<RawImage>().texture.name);

        Load(4);
        Assert.Equal("Giraffe", Photo);
        Click("changeButton");
        Assert.Equal("Lion", Photo);
    }

    [Fact]
    public void StartButtonHidesTheStartPanelAndTheBanner()
    {
        Load(4);
        Click("startButton");
        Assert.False(Board.panelKaybol.activeSelf);
        // After start, only the menu button stays visible and the banner is hidden.
        Assert.False(Board.startButtonn.activeSelf);
        Assert.True(Board.menuButtonn.activeSelf);
        Assert.False(BannerClient.OnScreen);
    }
}

// The engine's part of the game: builds the objects of each scene (the scenes themselves are not
// written), runs the engine stand-in on typed commands and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    /// <summary>
    /// Loads scene 0 through SceneManager, which only sets Engine.next, so the Frame after it does
    /// the load (builder, then Awake and Start) before Show prints the menu. Each input line is
    /// then one command: "wait s", "swipe a b", "piece n", or a handler name with an optional
    /// object name. The loop ends on end of input, on "quit", or once a script has called
    /// Application.Quit.
    /// </summary>
    public static void Main()
    {
        RegisterScenes();
        SceneManager.LoadScene(0);
        Engine.Frame();
        Show();
        string line;
        while (!Engine.QuitCalled && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // The count of 2 keeps everything after the first space together, so "swipe 800 200"
            // gives rest "800 200"; a one-word command leaves rest null.
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : null;
            if (words[0] == "wait")
            {
                Engine.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
            }
            else if (words[0] == "swipe")
            {
                // x[0] is where the button goes down and x[1] where it comes up; each Mouse call
                // runs its own frame, so a script's Update sees the press and the release in
                // separate frames.
                float[] x = rest.Split(' ').Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                Engine.Mouse(true, x[0]);
                Engine.Mouse(false, x[1]);
            }
            else if (words[0] == "piece")
            {
                puzzleSection[] pieces = Pieces();
                int n = int.Parse(rest);
                // n counts in Pieces' order, the order the piece objects were made.
                if (n < pieces.Length) pieces[n].PieceButtonClick();
                else Console.WriteLine("no piece " + n);
                // PieceButtonClick is called directly rather than through Click, so the frame that
                // lets Update and due Invokes see the swap is run here.
                Engine.Frame();
            }
            else if (words[0] != "")
            {
                Click(words[0], rest);
            }
            Show();
        }
    }

    public static void RegisterScenes()
    {
        // Keys are build indices; 3 has no builder, so loading it builds nothing and Show flags
        // it.
        Engine.Scenes[0] = Menu;
        // Scenes 1 and 5 share the card builder and differ only in the card names.
        Engine.Scenes[1] = () => Cards("Ship", "Sailboat", "Submarine", "Ferry");
        Engine.Scenes[2] = Quiz;
        Engine.Scenes[4] = Puzzle;
        Engine.Scenes[5] = () => Cards("Fish", "Octopus", "Dolphin", "Whale");
    }

    // The puzzle scene's pieces; the prefab has no parent and is not a piece.
    public static puzzleSection[] Pieces()
    {
        // Only active objects count, so a piece whose object is set inactive drops out and the
        // numbers after it shift down.
        return Object.FindObjectsOfType<puzzleSection>().Where(p => p.transform.parent != null).ToArray();
    }

    // A click on a button: its handler on the active script that has it, picked by object name
    // where several have it. A button is found by its handler's name, and a disabled one does nothing.
    public static void Click(string handler, string objectName)
    {
        // Scripts are tried in creation order, and the first whose own type declares the handler
        // wins; with no object name given, the earliest such script answers.
        MonoBehaviour script = Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(s =>
            (objectName == null || s.name == objectName) && Handler(s, handler) != null);
        // The button is looked up by the handler's name, as MakeButton names it; with no such
        // object or no Button on it, the click goes through.
        Button button = GameObject.Find(handler)?.GetComponent<Button>();
        // Trim drops the trailing space left when objectName is null.
        if (script == null) Console.WriteLine("nothing here answers " + (handler + " " + objectName).Trim());
        else if (button != null && !button.enabled) Console.WriteLine(handler + ": the button is disabled");
        else Handler(script, handler).Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        // The frame runs even when the click was refused, so every command advances Update, due
        // Invokes and any requested scene load once.
        Engine.Frame();
    }

    static MethodInfo Handler(MonoBehaviour script, string name)
    {
        // Type.EmptyTypes matches only the parameterless overload, and DeclaredOnly skips methods
        // inherited from base classes such as MonoBehaviour.
        return script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
    }

    static void Show()
    {
        // buildIndex is Engine.scene, which stays -1 until the first load.
        int scene = SceneManager.GetActiveScene().buildIndex;
        Console.WriteLine("scene " + scene + (Engine.Scenes.ContainsKey(scene) ? "" : " (the memory game: no script of it is in this code)")
            + ", banner " + (BannerClient.OnScreen ? "shown" : "hidden") + ", interstitials shown " + InterstitialClient.Shown
            + (Engine.OpenedUrl == null ? "" : ", opened " + Engine.OpenedUrl) + (Engine.QuitCalled ? ", quit" : ""));
        // Cleared after printing, so a URL is reported once, for the command that opened it.
        Engine.OpenedUrl = null;
        // Only active objects are listed, in creation order; one with none of these components
        // prints nothing.
        foreach (Transform t in Object.FindObjectsOfType<Transform>())
        {
            List<string> shows = new List<string>();
            Text text = t.GetComponent<Text>();
            Image image = t.GetComponent<Image>();
            Button button = t.GetComponent<Button>();
            AudioSource sound = t.GetComponent<AudioSource>();
            Animator animator = t.GetComponent<Animator>();
            if (text?.text != null) shows.Add("\"" + text.text + "\"");
            // overrideSprite falls back to sprite, so a plain sprite prints too.
            if (image?.overrideSprite != null) shows.Add(image.overrideSprite.name);
            // Each button MakeButton creates sits on an Image, whose colour is named only when
            // every channel equals red or black exactly.
            if (button != null) shows.Add("button " + (button.enabled ? "on" : "off")
                + (image.color.Equals(Color.red) ? " red" : image.color.Equals(Color.black) ? " black" : ""));
            // "silent" means enabled but not playing; "off" means disabled, which also stops play.
            if (sound != null) shows.Add("sound " + sound.clip?.name + (sound.isPlaying ? " playing" : sound.enabled ? " silent" : " off"));
            if (animator != null && animator.enabled) shows.Add("animating");
            if (shows.Count > 0) Console.WriteLine("  " + t.name + ": " + string.Join(", ", shows));
        }
        puzzleSection[] pieces = Pieces();
        if (pieces.Length > 0)
        {
            // Offsets print with two decimals, so 1/3 shows as 0.33; the star uses exact equality,
            // which holds after swaps because offsets are copied between pieces, not recomputed.
            Console.WriteLine("  pieces (n:offset shown, * in place): " + string.Join(" ", pieces.Select((p, n) =>
                n + ":(" + p.GetImageOffset().x.ToString("0.00", CultureInfo.InvariantCulture) + "," + p.GetImageOffset().y.ToString("0.00", CultureInfo.InvariantCulture) + ")"
                + (p.CheckGoodPlacement() ? "*" : ""))));
        }
    }

    static void Menu()
    {
        // Builders run before Awake and Start, so the music is already playing when the scripts
        // start.
        Sound("Main Camera", "FonMuzik").GetComponent<AudioSource>().Play();
        MainScene menu = Make<MainScene>("Menu");
        // The starting sprite of the SesKis button doubles as the sound-on picture, and SesKapat
        // is the sound-off one.
        menu.SesButonum = MakeButton("SesKis", "SesAc");
        menu.SesAcResim = menu.SesButonum.image.sprite;
        menu.SesKapatResim = Art("SesKapat");
    }

    static void Cards(params string[] names)
    {
        Make<Text>("AnimalName");
        // Image, AudioSource, Animator and the script share one object, so the script's
        // GetComponent calls reach them.
        GameObject card = new GameObject("Card");
        card.AddComponent<Image>();
        card.AddComponent<AudioSource>();
        card.AddComponent<Animator>();
        VegetablesCode cards = card.AddComponent<VegetablesCode>();
        cards.SesButonum = MakeButton("SesKis", "SesAc");
        cards.SiraliRastgeleButonum = MakeButton("RastgeleSirali", "Rastgele");
        cards.SlideButonum = MakeButton("SlaytAcikKapali", "Slayt");
        cards.NextButon = MakeButton("NextImage", "Ileri");
        cards.BackButon = MakeButton("BackImage", "Geri");
        // Next and Back start red; Show prints that colour and the tests compare against it.
        cards.NextButon.image.color = cards.BackButon.image.color = Color.red;
        cards.SesAcResim = cards.SesButonum.image.sprite;
        cards.SesKapatResim = Art("SesKapat");
        cards.RastgeleResim = cards.SiraliRastgeleButonum.image.sprite;
        cards.SiraliResim = Art("Sirali");
        cards.SlideResim = cards.SlideButonum.image.sprite;
        cards.DurdurResim = Art("Durdur");
        cards.PhotoNames = Names(names);
        // In order, and the slideshow stopped.
        cards.RastgeleSiraliBool = true;
        cards.SlaytAcikKapaliBool = true;
    }

    static void Quiz()
    {
        GameObject camera = Sound("Main Camera", "FonMuzik");
        camera.GetComponent<AudioSource>().Play();
        WhichGameCode quiz = camera.AddComponent<WhichGameCode>();
        Make<Text>("AnimalName").gameObject.AddComponent<AudioSource>();
        Sound("Canvas", "Alkis");
        Sound("Panel", "Yanlis");
        quiz.Photos = new Image[4];
        // Names follow the pattern "PhotoImage", "PhotoImage (1)" to "PhotoImage (3)", and each
        // photo's animator starts off.
        for (int i = 0; i < 4; i++)
        {
            GameObject photo = new GameObject(i == 0 ? "PhotoImage" : "PhotoImage (" + i + ")");
            quiz.Photos[i] = photo.AddComponent<Image>();
            photo.AddComponent<Animator>().enabled = false;
        }
        // Photo i gets its own detect script: index 0 DetectButton, the others DetectButton1 to 3.
        quiz.Photos[0].gameObject.AddComponent<DetectButton>();
        quiz.Photos[1].gameObject.AddComponent<DetectButton1>();
        quiz.Photos[2].gameObject.AddComponent<DetectButton2>();
        quiz.Photos[3].gameObject.AddComponent<DetectButton3>();
        quiz.SesButonum = MakeButton("SesKis", "SesAc");
        quiz.NextButon = MakeButton("nexttt", "Ileri");
        quiz.BackButon = MakeButton("Backkk", "Geri");
        quiz.NextButon.image.color = quiz.BackButon.image.color = Color.red;
        quiz.SesAcResim = quiz.SesButonum.image.sprite;
        quiz.SesKapatResim = Art("SesKapat");
        quiz.PhotoNames = Names("Cat", "Dog", "Cow", "Horse", "Duck");
    }

    static void Puzzle()
    {
        // This object is the piece prefab: having no parent, it is left out by Pieces, and its
        // RectTransform replaces the plain Transform.
        GameObject piece = new GameObject("Piece");
        piece.AddComponent<RectTransform>();
        piece.AddComponent<RawImage>();
        piece.AddComponent<puzzleSection>();
        Make<Image>("orjinalFotograf");
        gameBoard board = Make<gameBoard>("Board");
        board.m_puzzlePiece = board.puzzleResim = piece;
        board.panelKaybol = Make<Image>("panelKaybol").gameObject;
        board.panelKaybol.GetComponent<Image>().sprite = Art("ZorlukPaneli");
        board.startButtonn = MakeButton("startButton", "Basla").gameObject;
        board.menuButtonn = MakeButton("menuButton", "Menu").gameObject;
        // Inactive objects are skipped by Find and FindObjectsOfType until a script activates
        // them.
        board.menuButtonn.SetActive(false);
        board.gameFinishPanel = Sound("gameFinishPanel", "Kazandin");
        board.gameFinishPanel.SetActive(false);
        board.SesButonum = MakeButton("SesKis", "SesAc");
        board.SesAcResim = board.SesButonum.image.sprite;
        board.SesKapatResim = Art("SesKapat");
        board.PhotoNames = Names("Lion", "Elephant", "Giraffe");
    }

    /// <summary>
    /// The new GameObject joins Engine.objects on construction, so it belongs to the scene being
    /// built.
    /// </summary>
    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    // A button is named after the handler that it calls.
    static Button MakeButton(string handler, string sprite)
    {
        // The sprite's name is what Show prints for the button and what a script's swap of
        // pictures changes.
        Image image = Make<Image>(handler);
        image.sprite = Art(sprite);
        return image.gameObject.AddComponent<Button>();
    }

    static GameObject Sound(string name, string clip)
    {
        AudioSource source = Make<AudioSource>(name);
        source.clip = new AudioClip { name = clip };
        return source.gameObject;
    }

    // The PhotoNames: each Text's object is named after its picture and sound under Resources.
    static Text[] Names(params string[] names)
    {
        // Each Text's text stays null, so Show does not print these objects.
        return names.Select(Make<Text>).ToArray();
    }
}

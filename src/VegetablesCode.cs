/*
 * Shows one picture at a time from a set keyed by the object names in PhotoNames. Each step loads
 * the sprite from Resources "Sprites/<name>" and the clip from "sesler/<name>", writes the name
 * into the AnimalName text and restarts the BuyutKucult animation. Update polls mouse press and
 * release and turns horizontal swipes into NextImage or BackImage calls while manual mode is on.
 * SlaytAcikKapali switches to a slideshow in which NextImage reschedules itself every 5 seconds
 * and the arrow buttons are locked. The PlayerPrefs key SesTercihResimMenu holds the mute choice
 * (1 muted, 0 sound), and it is checked before each play.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class VegetablesCode : MonoBehaviour {

    /// <summary>
    /// Mouse x at press and at release; comparing them gives the swipe direction.
    /// </summary>
    float DownXdegeri, UpXdegeri;
    string PhotoName;

    public Button SesButonum, SiraliRastgeleButonum, SlideButonum, NextButon, BackButon;
    public Sprite SlideResim, DurdurResim, RastgeleResim, SiraliResim, SesKapatResim, SesAcResim;
    /// <summary>
    /// Only each Text's object name is used, as the key for sprite, clip and caption; ActiveImage
    /// indexes this array.
    /// </summary>
    public Text[] PhotoNames;

    /// <summary>
    /// RastgeleSiraliBool true makes NextImage step forward and false makes it draw at random.
    /// SlaytAcikKapaliBool true means manual mode with swipes and arrows; false means the slideshow
    /// is running.
    /// </summary>
    public bool RastgeleSiraliBool, SlaytAcikKapaliBool;
    public int ActiveImage;

    private void Start()
    {
        // Random.Range with ints excludes the upper bound, so the index runs from 0 to Length-1;
        // an empty array fails on the next line.
        ActiveImage = Random.Range(0, PhotoNames.Length);
        PhotoName = PhotoNames[ActiveImage].name;
        GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName);                              //seçilen text in image index tututyor
        GameObject.Find("AnimalName").GetComponent<Text>().text = PhotoName;                                                    //masada özelliğinde yazdıyor
        GetComponent<AudioSource>().clip = Resources.Load("sesler/" + PhotoName) as AudioClip;      

        GetComponent<AudioSource>().Play();
        // Every load of this scene resets the shared mute key to sound on, so the first clip above
        // is not muted.
        PlayerPrefs.SetInt("SesTercihResimMenu", 0);

        ReklamScript.BannerGoster();  //banner
    }

    void ParmakKaydirmaHareket()
    {
        // Swipes count only in manual mode and only when no UI element is selected, so a press on
        // a button is not also read as a swipe.
        if(SlaytAcikKapaliBool && EventSystem.current.currentSelectedGameObject == null) // slayt açıkken buton a basıp eğer buon a bıkamayrak kaya tıklamış olursa eventsystem their onuda yapabiliyoruz
        {
            if (Input.GetMouseButtonDown(0))
            {
                DownXdegeri = Input.mousePosition.x;
            }
            if (Input.GetMouseButtonUp(0))
            {
                UpXdegeri = Input.mousePosition.x;
                // Example: a press at x 400 and a release at 150 is a leftward swipe and goes
                // forward. Equal x values do nothing.
                if (DownXdegeri > UpXdegeri)
                {
                    NextImage();

                }
                else if (DownXdegeri < UpXdegeri)
                {
                    BackImage();

                }
            }
        }
        
    }

    private void Update()
    {
        ParmakKaydirmaHareket();
    }

    public void SlaytAcikKapali()
    {
        // Manual to slideshow: start the 5 second chain and lock the arrows.
        if (SlaytAcikKapaliBool)
        {
            SlideButonum.image.overrideSprite = DurdurResim;
            
            SlaytAcikKapaliBool = false;

            SlaytAcKapa();
        }
        else//kapatıp acma
            {
                // Slideshow to manual: CancelInvoke drops the pending NextImage so the chain
                // stops, then the arrows are unlocked and recoloured.
                SlideButonum.image.overrideSprite = SlideResim;

                SlaytAcikKapaliBool = true;

            CancelInvoke("NextImage");
            NextButon.GetComponent<Button>().enabled = true;
            BackButon.GetComponent<Button>().enabled = true;

            NextButon.GetComponent<Button>().image.color = Color.red;
            BackButon.GetComponent<Button>().image.color = Color.red;
            }
    }

    void SlaytAcKapa()
    {
        // Only one call is scheduled here. NextImage calls this again while the slideshow is on,
        // which keeps the 5 second cycle going.
        Invoke("NextImage", 5f);

        NextButon.GetComponent<Button>().image.color= Color.black;
        BackButon.GetComponent<Button>().image.color = Color.black;

        NextButon.GetComponent<Button>().enabled = false;
        BackButon.GetComponent<Button>().enabled = false;
    }

    public void NextImage()
    {
        // The last index wraps to 0 in either mode. Otherwise sequential mode adds one, and random
        // mode draws any index, which can repeat the current one. Example with 5 names: index 4
        // becomes 0, and index 2 becomes 3 or a random 0 to 4.
        if(ActiveImage != PhotoNames.Length -1)
        {
            if (RastgeleSiraliBool)
            {
                ActiveImage++;
            }
            else
            {
                ActiveImage = Random.Range(0, 
                    PhotoNames.Length);
            }
        }
        else
        {
            ActiveImage = 0;
        }

        PhotoName = PhotoNames[ActiveImage].name;
        GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName);
        GameObject.Find("AnimalName").GetComponent<Text>().text = PhotoName;                                                    //masada özelliğinde yazdıyor
        GetComponent<AudioSource>().clip = Resources.Load("sesler/" + PhotoName) as AudioClip;

        // Layer -1 with normalized time 0 restarts the state from its beginning on each change.
        GetComponent<Animator>().Play("BuyutKucult", -1, 0f);
        
        // When muted, the source is disabled rather than paused, so the new clip stays loaded but
        // silent.
        if(PlayerPrefs.GetInt("SesTercihResimMenu") == 1)
        {
            GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            GetComponent<AudioSource>().enabled = true;
            GetComponent<AudioSource>().Play();
        }

        if (!SlaytAcikKapaliBool)
        {
            SlaytAcKapa();// ikisinide sür
        }
    }

    public void BackImage()
    {
        // Backward steps are always sequential and ignore RastgeleSiraliBool; index 0 wraps to the
        // last entry.
        if (ActiveImage != 0)
        {
            ActiveImage -= 1;
        }
        else
        {
            ActiveImage = PhotoNames.Length - 1;
        }
        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 1)
        {
            GetComponent<AudioSource>().enabled = false;
        }
        PhotoName = PhotoNames[ActiveImage].name;

        GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName);
        GameObject.Find("AnimalName").GetComponent<Text>().text = PhotoName;                                                    //masada özelliğinde yazdıyor
        GetComponent<AudioSource>().clip = Resources.Load("sesler/" + PhotoName) as AudioClip;

        GetComponent<Animator>().Play("BuyutKucult", -1, 0f);

        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 1)
        {
            GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            GetComponent<AudioSource>().enabled = true;
            GetComponent<AudioSource>().Play();
        }

    }

    public void exit()                      //ana menüye dönme butonu bununki
    {
        // LoadScene completes on the next frame, so the ad call below still runs in this scene.
        SceneManager.LoadScene(0);
        ReklamScript.InsterstitialGoster(); //screen
    }

    public void RastgeleSirali()
    {
        if (RastgeleSiraliBool)
        {
            SiraliRastgeleButonum.image.overrideSprite = SiraliResim;

            RastgeleSiraliBool = false;
        }
        else
        {
            SiraliRastgeleButonum.image.overrideSprite = RastgeleResim;
            RastgeleSiraliBool = true;
        }
    }

    public void TekrarSoyle()
    {
        // Replays the current clip only when sound is on.
        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
        {
            GetComponent<AudioSource>().Play();

        }
    }

    public void SesKis()
    {
        
        // Toggles the shared mute key and keeps the icon and the AudioSource enabled state in step
        // with it; it does not start playback.
        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 1)
        {
            SesButonum.image.overrideSprite = SesAcResim;
            GetComponent<AudioSource>().enabled = true;
            PlayerPrefs.SetInt("SesTercihResimMenu", 0);
        }
        else
        {
            SesButonum.image.overrideSprite = SesKapatResim;
            GetComponent<AudioSource>().enabled = false;
            PlayerPrefs.SetInt("SesTercihResimMenu", 1);
        }
    }
}

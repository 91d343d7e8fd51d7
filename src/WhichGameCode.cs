/*
 * Runs a picture quiz round. Four distinct names are drawn from PhotoNames and their sprites go
 * into the four Photos images. One of them becomes the target, shown as "Which is X ?" with its
 * clip from Resources "Sesler/" on the AnimalName object. nexttt stores the current round in the
 * Back fields and draws a new one; Backkk shows that stored round once, then disables the back
 * button until the next nexttt. Playback follows the PlayerPrefs key SesTercihResimMenu (1 muted,
 * 0 sound), and playInvoke delays the prompt by one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WhichGameCode : MonoBehaviour {

    /// <summary>
    /// Sprite names of the round on screen.
    /// </summary>
    string PhotoName0,PhotoName1,PhotoName2,PhotoName3;
    /// <summary>
    /// One-step history: the round shown before the last nexttt. These stay null until the first
    /// nexttt.
    /// </summary>
    string BackPhotoName0, BackPhotoName1, BackPhotoName2, BackPhotoName3;


    int RandomImage0, RandomImage1, RandomImage2, RandomImage3;

    public Button SesButonum, NextButon, BackButon;
    public Sprite SesKapatResim, SesAcResim;
    /// <summary>
    /// Must hold at least four images, since indices 0 to 3 are written.
    /// </summary>
    public Image[] Photos;
    public Text[] PhotoNames;
    public string RandomThing, BackRandomThing;

    // Use this for initialization
    void Start () {
        // Picks four distinct indices for the four pictures, so PhotoNames needs at least 4 entries;
        // with fewer the retry loop never ends.
        List<int> deger = new List<int>();
        
        // Rejection sampling: each new index is redrawn while it is already taken. Example with 6
        // names: after 2 and 5 are taken, a draw of 5 is repeated until it gives a new index such
        // as 0.
        deger.Add(Random.Range(0, PhotoNames.Length));

        for (int i = 1; i < 4; i++)
        {
            int randomSayi = Random.Range(0, PhotoNames.Length);

            while (deger.Contains(randomSayi))
            {
                randomSayi = Random.Range(0, PhotoNames.Length);
            }

            deger.Add(randomSayi);
        }

        PhotoName0 = PhotoNames[deger[0]].name;
        PhotoName1 = PhotoNames[deger[1]].name;
        PhotoName2 = PhotoNames[deger[2]].name;
        PhotoName3 = PhotoNames[deger[3]].name;

        Photos[0].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName0);
        Photos[1].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName1);
        Photos[2].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName2);
        Photos[3].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName3);

        string[] HangiSeslerSecilecek = {PhotoName0, PhotoName1, PhotoName2, PhotoName3 };
        // The target is taken from the four names just shown, so the prompt always names a picture
        // on screen.
        int RandomThingIndex = Random.Range(0, HangiSeslerSecilecek.Length);

        RandomThing = HangiSeslerSecilecek[RandomThingIndex];
        GameObject.Find("AnimalName").GetComponent<Text>().text = "Which is " + RandomThing + " ?";                                                    //masada özelliğinde yazdıyor
        GameObject.Find("AnimalName").GetComponent<AudioSource>().clip = Resources.Load("Sesler/" + RandomThing) as AudioClip;

        // When muted, both sources are paused and the icon is set to muted; otherwise the prompt
        // plays one second after start.
        if(PlayerPrefs.GetInt("SesTercihResimMenu") == 1)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();
            GameObject.Find("AnimalName").GetComponent<AudioSource>().Pause();
            SesButonum.image.overrideSprite = SesKapatResim;
        }

        else
        {
            StartCoroutine(playInvoke());
        }
        ReklamScript.BannerGoster();
    }

    IEnumerator playInvoke()
    {
        // AnimalName is looked up after the wait, so the clip that plays is whichever one is set
        // at that moment, including one changed during the second.
        yield return new WaitForSeconds(1f);
        GameObject.Find("AnimalName").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Same draw as Start; the rule of at least 4 PhotoNames entries applies here too.
    /// </summary>
    public void nexttt()
    {
        // The back button is disabled after each Backkk; drawing a new round makes one step back
        // possible again.
        if (BackButon.GetComponent<Button>().enabled == false)
        {
            BackButon.GetComponent<Button>().enabled = true;
            BackButon.GetComponent<Button>().image.color = Color.red;
        }
        //1
        BackPhotoName0 = PhotoName0;
        // Saving must happen before the draw below, which overwrites the PhotoName fields and
        // RandomThing.
        BackPhotoName1 = PhotoName1;
        BackPhotoName2 = PhotoName2;
        BackPhotoName3 = PhotoName3;
        BackRandomThing = RandomThing;

        //2
        List<int> deger = new List<int>();

        // The new round can share names with the previous one, because only indices within this
        // round are compared.
        deger.Add(Random.Range(0, PhotoNames.Length));

        for (int i = 1; i < 4; i++)
        {
            int randomSayi = Random.Range(0, PhotoNames.Length);

            while (deger.Contains(randomSayi))
            {
                randomSayi = Random.Range(0, PhotoNames.Length);
            }

            deger.Add(randomSayi);
        }

        PhotoName0 = PhotoNames[deger[0]].name;
        PhotoName1 = PhotoNames[deger[1]].name;
        PhotoName2 = PhotoNames[deger[2]].name;
        PhotoName3 = PhotoNames[deger[3]].name;

        Photos[0].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName0);
        Photos[1].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName1);
        Photos[2].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName2);
        Photos[3].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + PhotoName3);

        string[] HangiSeslerSecilecek = { PhotoName0, PhotoName1, PhotoName2, PhotoName3 };
        int RandomThingIndex = Random.Range(0, HangiSeslerSecilecek.Length);

        RandomThing = HangiSeslerSecilecek[RandomThingIndex];
        GameObject.Find("AnimalName").GetComponent<Text>().text = "Which is " + RandomThing + " ?";                                                    //masada özelliğinde yazdıyor
        GameObject.Find("AnimalName").GetComponent<AudioSource>().clip = Resources.Load("Sesler/" + RandomThing) as AudioClip;

        // Unlike Start, sound on here also plays the Main Camera source; nothing plays while
        // muted.
        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
            StartCoroutine(playInvoke());
        }
    }

    public void Backkk()
    {
        // BackPhotoName0 is null until the first nexttt, so before that the button does nothing.
        if (BackPhotoName0 != null)
        {
            // Only the display and the AnimalName clip are restored. PhotoName0 to 3 and
            // RandomThing keep the round drawn by the last nexttt, so the next nexttt stores that
            // round as history.
            Photos[0].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + BackPhotoName0);
            Photos[1].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + BackPhotoName1);
            Photos[2].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + BackPhotoName2);
            Photos[3].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Sprites/" + BackPhotoName3);

            GameObject.Find("AnimalName").GetComponent<Text>().text = "Which is " + BackRandomThing + " ?";                                                    //masada özelliğinde yazdıyor
            GameObject.Find("AnimalName").GetComponent<AudioSource>().clip = Resources.Load("Sesler/" + BackRandomThing) as AudioClip;

            if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
            {
                GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
                StartCoroutine(playInvoke());
            }

            // Disabling the button after one restore limits history to a single step.
            BackButon.GetComponent<Button>().image.color = Color.black;
            BackButon.GetComponent<Button>().enabled = false;
        }
    }

    public void exit()                      
    {
        // LoadScene completes on the next frame, so the ad call below still runs.
        SceneManager.LoadScene(0);
        ReklamScript.InsterstitialGoster();
    }

    public void TekrarSoyle()
    {
        // Replays the prompt clip currently set on AnimalName, which after Backkk is the restored
        // one.
        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
        {
            GameObject.Find("AnimalName").GetComponent<AudioSource>().Play();

        }
    }

    public void SesKis()
    {
        // Unmuting plays the Main Camera source and replays the prompt after a second; muting
        // pauses both sources. This is the same key that VegetablesCode resets to 0 in its Start.
        if (PlayerPrefs.GetInt("SesTercihResimMenu") == 1)
        {
            SesButonum.image.overrideSprite = SesAcResim;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
            StartCoroutine(playInvoke());
            PlayerPrefs.SetInt("SesTercihResimMenu", 0);
        }
        else
        {
            SesButonum.image.overrideSprite = SesKapatResim;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();
            GameObject.Find("AnimalName").GetComponent<AudioSource>().Pause();
            PlayerPrefs.SetInt("SesTercihResimMenu", 1);
        }
    }
}

/*
 * Runs the main menu. Start hides the banner through ReklamScript and restores the music mute
 * state. Buttons load scenes by build index, and SesKis toggles the Main Camera's music, with
 * SesTercihFonMainMenu set to 1 meaning muted.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainScene : MonoBehaviour
{
    public Button SesButonum;
    public Sprite SesKapatResim,SesAcResim;

    void Start()
    {
        ReklamScript.BannerGizle();
        // An unset key reads as 0, so on first launch the music plays and the button keeps its
        // default sprite.
        if (PlayerPrefs.GetInt("SesTercihFonMainMenu") == 1)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();
            SesButonum.image.overrideSprite = SesKapatResim;
        }
    }

    public void ShipsButtonClick()
    {
        SceneManager.LoadScene(1);
        
    }

    public void WhichGameButtonClick()
    {
        SceneManager.LoadScene(2);


    }

    public void MemoryGameButtonClick()
    {
        // AcilisDegeri is reset to 0 before entering scenes 3, 4 and 5, but not before scenes 1 or
        // 2.
        PlayerPrefs.SetFloat("AcilisDegeri", 0);
        SceneManager.LoadScene(3);

    }

    public void PuzzleGameButtonClick()
    {
        PlayerPrefs.SetFloat("AcilisDegeri", 0);
        SceneManager.LoadScene(4);
       
    }

    public void SeaAnimalsButtonClick()
    {
        PlayerPrefs.SetFloat("AcilisDegeri", 0);
        SceneManager.LoadScene(5);
    }

    public void SesKis()
    {
        // Muted (1) becomes playing and stores 0. Any other value becomes paused and stores 1, so
        // the sprite, the audio and the preference change together.
        if (PlayerPrefs.GetInt("SesTercihFonMainMenu") == 1)
        {
            SesButonum.image.overrideSprite = SesAcResim;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();

            PlayerPrefs.SetInt("SesTercihFonMainMenu", 0);
        }
        else
        {
            SesButonum.image.overrideSprite = SesKapatResim;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();

            PlayerPrefs.SetInt("SesTercihFonMainMenu", 1);
        }
    }

    public void CikisButon()
    {
        Application.Quit();
    }

    public void BegenButon()
    {
        Application.OpenURL("market://details?id=com.IxnoTix.AnimalSounds");
    }


}

/*
 * Checks a tapped answer by comparing the sprite name on Photos[0] of the Main Camera's
 * WhichGameCode with its RandomThing and BackRandomThing. A match plays the Canvas sound, hides
 * the other three photo images, starts this object's Animator and reloads the scene. A miss only
 * plays the Panel sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectButton : MonoBehaviour
{
    private string DogruSikAdi;
    private string DogruSikAdiBack;

    private string DogruResimAdi;

    private void OtomatikNextt()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    private void AnimeStop()
    {
        GetComponent<Animator>().Stop();
    }

    public void Denetle()
    {
        DogruSikAdi = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().RandomThing;
        DogruSikAdiBack = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().BackRandomThing;
        DogruResimAdi = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().Photos[0].overrideSprite.name;

        if (DogruSikAdi == DogruResimAdi || DogruSikAdiBack == DogruResimAdi)
        {
            // PlayerPrefs returns 0 for an unset key, so both sounds play by default.
            if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
            {
                GameObject.Find("Canvas").GetComponent<AudioSource>().Play();
            }

            GameObject.Find("PhotoImage (1)").SetActive(false);
            GameObject.Find("PhotoImage (2)").SetActive(false);
            GameObject.Find("PhotoImage (3)").SetActive(false);

            GetComponent<Animator>().enabled = true;
            // Invoke finds OtomatikNextt by name, so renaming that method breaks the two-second
            // delayed scene reload.
            Invoke("OtomatikNextt",2);
            
        }
        else
        {
            if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
            {
                GameObject.Find("Panel").GetComponent<AudioSource>().Play();
            }
        }
       
    }



}

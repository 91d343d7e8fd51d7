/*
 * Handles a tap on the second answer. Its sprite, Photos[1] of the Main Camera's WhichGameCode, is
 * correct when its name equals RandomThing or BackRandomThing. A match plays the Canvas sound,
 * hides the other three images and reloads the scene after two seconds. A miss only plays the
 * Panel sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class DetectButton1 : MonoBehaviour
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
        DogruResimAdi = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().Photos[1].overrideSprite.name;

        // Either target name counts. A sprite named "dog" is correct whether "dog" is held in
        // RandomThing or in BackRandomThing, and the comparison is exact and case-sensitive.
        if (DogruSikAdi == DogruResimAdi || DogruSikAdiBack == DogruResimAdi)
        {
            if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
            {
                GameObject.Find("Canvas").GetComponent<AudioSource>().Play();
            }

            GameObject.Find("PhotoImage").SetActive(false);
            GameObject.Find("PhotoImage (2)").SetActive(false);
            GameObject.Find("PhotoImage (3)").SetActive(false);
            
            // Enabling the Animator starts this object's animation only on a correct pick.
            GetComponent<Animator>().enabled = true;
            Invoke("OtomatikNextt", 2);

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

/*
 * Checks the third answer, Photos[2] from the Main Camera's WhichGameCode, by matching its sprite
 * name against RandomThing or BackRandomThing. On a match it plays the Canvas sound, hides
 * PhotoImage, (1) and (3), animates this object and reloads the current scene. Otherwise it plays
 * only the Panel sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class DetectButton2 : MonoBehaviour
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
        // All three values are read fresh on each tap, so they follow whatever the camera's
        // component holds for the current round.
        DogruSikAdi = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().RandomThing;
        DogruSikAdiBack = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().BackRandomThing;
        DogruResimAdi = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().Photos[2].overrideSprite.name;

        if (DogruSikAdi == DogruResimAdi || DogruSikAdiBack == DogruResimAdi)
        {
            if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
            {
                GameObject.Find("Canvas").GetComponent<AudioSource>().Play();
            }
           
            GameObject.Find("PhotoImage").SetActive(false);
            GameObject.Find("PhotoImage (1)").SetActive(false);
            GameObject.Find("PhotoImage (3)").SetActive(false);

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

/*
 * Checks the fourth answer, Photos[3] on the Main Camera's WhichGameCode, against RandomThing and
 * BackRandomThing by sprite name. A correct pick plays the Canvas sound, hides the other three
 * images, animates this object and reloads the scene two seconds later. A wrong pick plays only
 * the Panel sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class DetectButton3 : MonoBehaviour
{
    private string DogruSikAdi;
    private string DogruSikAdiBack ;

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
        DogruResimAdi = GameObject.Find("Main Camera").GetComponent<WhichGameCode>().Photos[3].overrideSprite.name;

        if (DogruSikAdi == DogruResimAdi || DogruSikAdiBack == DogruResimAdi)
        {
            if (PlayerPrefs.GetInt("SesTercihResimMenu") == 0)
            {
                GameObject.Find("Canvas").GetComponent<AudioSource>().Play();
            }

            // GameObject.Find searches only active objects by exact name, so these strings must
            // match the scene hierarchy.
            GameObject.Find("PhotoImage").SetActive(false);
            GameObject.Find("PhotoImage (1)").SetActive(false);
            GameObject.Find("PhotoImage (2)").SetActive(false);

            GetComponent<Animator>().enabled = true;
            // Reloading by the active scene's build index restarts this same scene rather than
            // moving on to another.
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

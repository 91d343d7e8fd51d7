using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved choices and loads its scene as the host builds it; clicks go
/// through the host as a player's do.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Engine.QuitCalled = false;
        Host.RegisterScenes();
    }

    protected static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    protected static void Click(string handler, string objectName = null)
    {
        Host.Click(handler, objectName);
    }

    protected static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }

    protected static T Script<T>() where T : MonoBehaviour
    {
        return Object.FindObjectsOfType<T>()[0];
    }

    protected static AudioSource Sound(string name)
    {
        return GameObject.Find(name).GetComponent<AudioSource>();
    }

    protected static string Shown(Button button)
    {
        return button.image.overrideSprite.name;
    }
}

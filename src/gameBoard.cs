/*
 * Runs a picture puzzle in which screen-sized pieces show swapped slices of one photo. Awake reads
 * the saved photo index and difficulty from PlayerPrefs and loads the photo. Start builds an
 * m_size by m_size grid of puzzleSection pieces, gives each its own slice with SetupBoard, then
 * shuffles slices with RandomizePlacement. Pieces share one selection through GetSelection and
 * SetSelection. After Win, a delayed reset re-runs Awake and Start; the difficulty buttons instead
 * store a level and reload the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using GoogleMobileAds.Common;

/// <summary>
/// Integer grid cell, used to hold the two cells of a random swap.
/// </summary>
public struct VectorInt2
{
    public int x;
    public int y;   
}

public class gameBoard : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this from PuzzleAcilisDegeri: 0 gives 2, 1 gives 3, 2 gives 4, 3 gives 5;
    /// any other stored value keeps the inspector value.
    /// </summary>
    public int m_size;
    public GameObject m_puzzlePiece;
    public GameObject panelKaybol;
    public GameObject gameFinishPanel;
    public GameObject startButtonn;
    public GameObject menuButtonn;
    public Button SesButonum;
    public Sprite SesKapatResim;
    public Sprite SesAcResim;
    public int ActiveImage = 0;
    int aktifFotograf;   
    /// <summary>
    /// Only each entry's GameObject name is used, as a resource name under Sprites.
    /// </summary>
    public Text[] PhotoNames;
    private string PhotoName;
    public GameObject puzzleResim;
	void Awake() {
		// GetInt gives 0 when unset, which is the first photo. The stored index must stay below
		// PhotoNames.Length. changeButton steps on from ActiveImage, so it starts at the saved photo.
		ActiveImage = aktifFotograf = PlayerPrefs.GetInt("aktifFotograf");
		PhotoName = PhotoNames [aktifFotograf].name;
		puzzleResim.GetComponent<RawImage> ().texture = Resources.Load <Texture> ("Sprites/" + PhotoName);
		GameObject.Find("orjinalFotograf").GetComponent<Image> ().sprite = Resources.Load <Sprite> ("Sprites/" + PhotoName);
		// Every piece is as large as the screen, so each one relies on its image offset to show
		// only its own slice.
		m_puzzlePiece.GetComponent<RectTransform> ().sizeDelta = new Vector2 (Screen.width, Screen.height);
		// GetFloat returns 0 when nothing is stored, so a first run gets a 2 by 2 grid; the exact
		// comparisons match the whole numbers the difficulty buttons store.
		if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 0) {
			m_size = 2;
		} else if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 1) {
			m_size = 3;
		} else if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 2) {
			m_size = 4;
		}
		else if (PlayerPrefs.GetFloat("PuzzleAcilisDegeri") == 3)
		{
			m_size = 5;
		}
	}
	// Use this for initialization
	private puzzleSection[,] m_puzzle;
	private puzzleSection m_puzzleSelection;
	/// <summary>
	/// Number of random swaps in one shuffle round.
	/// </summary>
	public int m_randomPasses=60;
	private void Start () {		
		// A new grid after a win or a photo change replaces the old one and its selection.
		if (m_puzzle != null) {
			foreach (puzzleSection piece in m_puzzle) Destroy (piece.gameObject);
			m_puzzleSelection = null;
		}
		m_puzzle = new puzzleSection[m_size,m_size];
		for (int x = 0; x < m_size; ++x)
		{
			for (int y = 0; y < m_size; ++y)
			{
				// Integer division places pieces in pixels: with m_size 3 on a 1000 px wide
				// screen, x = 1 sits at 333.
				GameObject temp = (GameObject)Instantiate(m_puzzlePiece, new Vector2(x*Screen.width / m_size, y*Screen.height/m_size), Quaternion.identity);
				temp.transform.SetParent(transform);
				m_puzzle[x,y] = (puzzleSection) temp.GetComponent("puzzleSection");
				m_puzzle[x,y].CreatePuzzlePiece(m_size);
				}
		}
		// Slices must be assigned before shuffling, because the shuffle only swaps offsets the
		// pieces already hold.
		SetupBoard ();
		RandomizePlacement ();
        if (PlayerPrefs.GetInt("SesTercihPuzzleGame") == 1)
        {
            gameFinishPanel.GetComponent<AudioSource>().enabled = true;
            SesButonum.image.overrideSprite = SesKapatResim;
        }

        ReklamScript.BannerGoster();
    }

	void RandomizePlacement()
	{
		//do-wihle mantığı yapar.
		VectorInt2[] selections = new VectorInt2[2];
		Vector2[] offset = new Vector2[2];
		do
		{
			// A cell may be picked twice, which leaves it unchanged. The do-while repeats the
			// whole round while the board is still solved, so play never starts on a finished
			// picture.
			for (int i = 0; i < m_randomPasses; i++)
			{
				selections[0].x = Random.Range(0,m_size);
				selections[0].y = Random.Range(0,m_size);
				
				selections[1].x = Random.Range(0,m_size);
				selections[1].y = Random.Range(0,m_size);
				// Both offsets are read before either is written, so the swap keeps both values.
				offset[0] = m_puzzle[selections[0].x, selections[0].y].GetImageOffset();
				offset[1] = m_puzzle[selections[1].x, selections[1].y].GetImageOffset();

                m_puzzle[selections[0].x, selections[0].y].AssignImage(offset[1]);
                m_puzzle[selections[1].x, selections[1].y].AssignImage(offset[0]);
			}
		}
		while (CheckBoard());
		 
	}
	
	void SetupBoard()
	{
		Vector2 offset;
		Vector2 gridSize = new Vector2(1.0f/m_size,1.0f/m_size); 
		//gridSize=1/2=0.5,0.5  1/3=0.3333,0.333
		for (int y = 0; y < m_size; ++y)
		{
			for (int x = 0; x < m_size; ++x)
			{
				// The first array index is horizontal: in a 3 grid, m_puzzle[2,0] gets offset
				// (0.667, 0), matching its screen x of 2 * width / 3.
				offset = new Vector2(y * (1.0f / m_size), x * (1.0f / m_size));
				m_puzzle[y,x].AssignImage(gridSize, offset);
			}
		}
	}
	
	public puzzleSection GetSelection()
	{
		return m_puzzleSelection;
	}
	
	public void SetSelection(puzzleSection selection)
	{
		m_puzzleSelection = selection;
	}
	
	/// <summary>
	/// Stops at the first misplaced piece; returns true only when every piece passes.
	/// </summary>
	public bool CheckBoard()
	{
		for (int x = 0; x < m_size; ++x)
		{
			for (int y = 0; y < m_size; ++y)
			{
				if (m_puzzle[x,y].CheckGoodPlacement() == false)
				{
					return false;
				}
			}
		}
		return true;
	}
    /// <summary>
    /// Reached through Invoke by its name string, so renaming it breaks the reset. Re-running Awake
    /// and Start builds a new shuffled board for the saved photo and level.
    /// </summary>
    void panelKayboluAktifEt()
    {
        gameFinishPanel.SetActive(false);
        menuButtonn.SetActive(false);
        panelKaybol.SetActive(true);
        startButtonn.SetActive(true);
        Awake();
        Start();

        ReklamScript.BannerGoster();
    }
	public void Win()
	{
		
		gameFinishPanel.SetActive (true);
        if(PlayerPrefs.GetInt("SesTercihPuzzleGame")==0)
        gameFinishPanel.GetComponent<AudioSource>().Play();
        Invoke("panelKayboluAktifEt", 3);
	}
	/// <summary>
	/// The reload makes Awake read the new level.
	/// </summary>
	public void EasyButtonClick()
	{
		PlayerPrefs.SetFloat("PuzzleAcilisDegeri", 0);
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
    }
	public void MediumButtonClick()
	{
		PlayerPrefs.SetFloat("PuzzleAcilisDegeri",  1);
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
    }
	public void MediumButtonClick1()
	{
		PlayerPrefs.SetFloat("PuzzleAcilisDegeri",  2);
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
     }
	public void HardButtonClick()
	{
		PlayerPrefs.SetFloat("PuzzleAcilisDegeri",  3);
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
    }
    /// <summary>
    /// Flips SesTercihPuzzleGame between 0 and 1, swapping the button sprite and the finish panel's
    /// AudioSource state with it.
    /// </summary>
    public void SesKis()
    {
        if (PlayerPrefs.GetInt("SesTercihPuzzleGame") == 1)
        {
            SesButonum.image.overrideSprite = SesAcResim;
            gameFinishPanel.GetComponent<AudioSource>().enabled = true;

            PlayerPrefs.SetInt("SesTercihPuzzleGame", 0);

        }
        else
        {
            SesButonum.image.overrideSprite = SesKapatResim;
            gameFinishPanel.GetComponent<AudioSource>().enabled = false;
            PlayerPrefs.SetInt("SesTercihPuzzleGame", 1);
        }
    }
	public void  startButton()
	{
		startButtonn.SetActive (false);
		panelKaybol.SetActive (false);
		menuButtonn.SetActive (true);
        ReklamScript.BannerGizle();
    }
	/// <summary>
	/// Reloads the scene at the stored level; a value outside 0 to 3 does nothing.
	/// </summary>
	public void menuButton()
	{
		if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 0)
		{
			EasyButtonClick ();
		} else if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 1) 
		{
			MediumButtonClick ();
		} else if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 2) 
		{
			MediumButtonClick1 ();
		} else if (PlayerPrefs.GetFloat ("PuzzleAcilisDegeri") == 3) 
		{
			HardButtonClick ();
		}
	}
	public void changeButton(){
		// Steps cyclically: with 4 names, index 3 goes back to 0.
		if (ActiveImage != PhotoNames.Length - 1) {
			ActiveImage++;
		} else {
			ActiveImage = 0;
		}
		// Saved first, so the Awake call below reads this index.
		PlayerPrefs.SetInt ("aktifFotograf", ActiveImage);
		PhotoName = PhotoNames [ActiveImage].name;
		puzzleResim.GetComponent<RawImage> ().texture = Resources.Load <Texture> ("Sprites/" + PhotoName);
		GameObject.Find("orjinalFotograf").GetComponent<Image> ().sprite = Resources.Load <Sprite> ("Sprites/" + PhotoName);
		Awake ();
		Start ();
	}
	public void exit()
	{
		// LoadScene takes effect at the end of the frame, so the interstitial call below still
		// runs.
		SceneManager.LoadScene(0);
        ReklamScript.InsterstitialGoster();
    }
}

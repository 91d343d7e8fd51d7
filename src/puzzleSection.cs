using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One piece of the puzzle: it shows a part of the photo through its RawImage's uvRect. The first
/// click selects it on its board; a click on a second piece swaps their parts, and a solved board
/// wins.
/// </summary>
public class puzzleSection : MonoBehaviour
{
	private Vector2 m_goodOffset;

	public void CreatePuzzlePiece(int size)
	{
		// The prefab spans the screen (gameBoard.Awake); a piece is one cell of it.
		RectTransform rect = GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (rect.sizeDelta.x / size, rect.sizeDelta.y / size);
	}

	// The solved place: the part that this piece shows when the board is solved.
	public void AssignImage(Vector2 size, Vector2 offset)
	{
		m_goodOffset = offset;
		GetComponent<RawImage> ().uvRect = new Rect (offset, size);
	}

	// The current place.
	public void AssignImage(Vector2 offset)
	{
		GetComponent<RawImage> ().uvRect = new Rect (offset, GetComponent<RawImage> ().uvRect.size);
	}

	public Vector2 GetImageOffset()
	{
		return GetComponent<RawImage> ().uvRect.position;
	}

	public bool CheckGoodPlacement()
	{
		return GetImageOffset () == m_goodOffset;
	}

	public void PieceButtonClick()
	{
		gameBoard board = transform.parent.GetComponent<gameBoard> ();
		puzzleSection selection = board.GetSelection ();
		if (selection == null) {
			board.SetSelection (this);
			return;
		}
		Vector2 offset = selection.GetImageOffset ();
		selection.AssignImage (GetImageOffset ());
		AssignImage (offset);
		board.SetSelection (null);
		if (board.CheckBoard ()) {
			board.Win ();
		}
	}
}

/*
 * A tabbed song list. PageChanger pushes the current tab back and hides its "List{n}" child. It
 * then brings the clicked tab to the front, shows that tab's list, and swaps the frame sprite.
 * OnSelctSong stores a song number taken from the clicked object's name and loads scene 1.
 */
using UnityEngine;

public class SongsPageControl : MonoBehaviour {
	private int PageNo;

	public SpriteRenderer mPageMold;
	public Sprite[] mMold;

	public AudioClip AudioClip;

	public void PageChanger(GameObject obj)
	{
		audio.PlayOneShot(AudioClip);

		// Inactive tabs stack by 7 - page, so page 2 gets order 5. The active tab's order of 8
		// puts it above all of them.
		transform.FindChild (PageNo.ToString ()).GetComponent<SpriteRenderer> ().sortingOrder = 7 - PageNo;
		transform.FindChild (PageNo.ToString ()).localScale = new Vector3 (0.8f, 0.9f, 1.0f);
		transform.FindChild ("List" + PageNo.ToString ()).gameObject.SetActive (false);
		
		PageNo = int.Parse (obj.name);
		obj.GetComponent<SpriteRenderer> ().sortingOrder = 8;
		obj.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		transform.FindChild ("List" + PageNo.ToString ()).gameObject.SetActive (true);

		mPageMold.sprite = mMold [PageNo];
	}

	public void OnSelctSong(GameObject obj)
	{
		Debug.Log ("OnSelctSong");
		// Characters 1 and 2 of the name are the number, so "s05x" gives 5. The name needs at
		// least three characters.
		int No = int.Parse (obj.name.Substring (1, 2));
		Bremens.instance.SetSongNumber (No);
		Application.LoadLevel (1);
	}
}

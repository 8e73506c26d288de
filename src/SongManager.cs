/*
 * Plays a list of clips in sequence. ChangeSong picks a clip by the clicked object's numeric name,
 * plays it, and after the clip's length starts CheckEnd. Each pass of CheckEnd moves to the next
 * clip, wrapping to 0, or to a random clip in shuffle mode. In one-loop mode it changes nothing,
 * because the AudioSource loop flag repeats the song. Each pass then waits one clip length.
 */
using UnityEngine;
using System.Collections;

public enum KeyState {ready, movein, stayin, moveout, ending};

public class SongManager : MonoBehaviour {
	public bool Mode_Shuffle;
	public bool Mode_OneLoop;

	public int Cur_No;

	public AudioClip[] MyClip;

	void Start () {
	
	}

	public void ChangeSong(GameObject obj)
	{
		// Cancelling the old coroutine and the pending invoke first keeps two advance chains from
		// running at once.
		StopCoroutine ("CheckEnd");
		CancelInvoke ("ReCheck");

		Cur_No = int.Parse (obj.name);
		audio.clip = MyClip [Cur_No];
		audio.Play ();

		Invoke ("ReCheck", audio.clip.length);
	}

	void ReCheck(){
		StartCoroutine ("CheckEnd");
	}
	
	IEnumerator CheckEnd(){
		Debug.Log ("Song CheckEnd.");
		for (;;) {
			if(!Mode_OneLoop){
				if(!Mode_Shuffle){
					Cur_No ++;
					
					if(Cur_No >= MyClip.Length)
						Cur_No = 0;
					
					audio.clip = MyClip [Cur_No];
					audio.Play();
					Debug.Log ("none Mode_Shuffle : Play (" + MyClip[Cur_No].name + ")");
				}
				else{
					// The integer overload excludes the maximum, so the index is 0 to Length-1,
					// and it may repeat the current song.
					Cur_No = Random.Range(0, MyClip.Length);
					
					audio.clip = MyClip [Cur_No];
					audio.Play();
					Debug.Log ("Mode_Shuffle : Play (" + MyClip[Cur_No].name + ")");
				}
			}
			
			Debug.Log ("audio.clip.length : " + audio.clip.length);
			// In one-loop mode this just waits one clip length again and again, without touching
			// playback.
			yield return new WaitForSeconds(audio.clip.length);
		}
	}

	public void SelectLoop(){
		if (!Mode_OneLoop) {
			audio.loop = true;
			Mode_OneLoop = true;
		} else if (Mode_OneLoop) {
			audio.loop = false;
			Mode_OneLoop = false;
		}
	}

	public void SelectShuffle(){
		if (!Mode_Shuffle) {
			Mode_Shuffle = true;
		} else {
			Mode_Shuffle = false;
		}
	}

	public void OnTitle(){
		Application.LoadLevel (0);
	}
}

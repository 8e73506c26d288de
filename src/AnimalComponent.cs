/*
 * Moves one animal sprite up above a piano key and back down. GameManager calls SetSwapImg once,
 * and then it calls PlayIn or EndingMoving to raise the animal and PlayOut to lower it. Cur_State
 * goes from movein to stayin when the MoveIn coroutine finishes, and from moveout to ready when
 * MoveOut finishes. While the animal stays up, a repeating IdleCheck pulses the animator.
 */
using UnityEngine;
using System.Collections;

public class AnimalComponent : MonoBehaviour
{
	/// <summary>
	/// Index (0–9) of the key the animal stands over. GameManager.UnPressPiano compares it with the
	/// released key to choose which animals to lower.
	/// </summary>
	public int MyKey;
	public KeyState Cur_State;
	/// <summary>
	/// Ten key X positions, 1.256 apart. pos indexes this array directly, so pos 3 puts the animal
	/// at x 4.396, and a pos outside 0–9 throws.
	/// </summary>
	private static float[] KeyPositionX = { 0.628f, 1.884f, 3.14f, 4.396f, 5.652f, 6.908f, 8.164f, 9.42f, 10.676f, 11.932f };
	private static float PosDownY = 0.0f;
	private static float PosUpY = 3.0f;
	private SpriteRenderer spriteRen;
	private GameManager GM;

	void Start() {
		// Parses the object name from its eighth character onward and subtracts one. A non-numeric
		// tail throws a FormatException. The next PlayIn overwrites this value.
		MyKey = int.Parse(this.gameObject.name.Substring(7)) - 1;
	}

	public void SetSwapImg(GameManager gm) {
		// Must run before PlayInHard or EndingMoving, because both read spriteRen and GM.
		spriteRen = this.GetComponent<SpriteRenderer>();
		this.GM = gm;
	}

	public void PlayIn(int pos) {
		this.MyKey = pos;
		this.Cur_State = KeyState.movein;
		this.transform.localPosition = new Vector2(KeyPositionX[pos], PosDownY);
		StartCoroutine("MoveIn", this.transform.localPosition.y);
		// Each PlayIn adds another repeating IdleCheck, first after 3 s. IdleCheck cancels every
		// one of them by name once the animal is no longer stayin.
		InvokeRepeating("IdleCheck", 3.0f, 3.0f);
	}

	private void IdleCheck() {
		if(this.Cur_State == KeyState.stayin) {
			// Sets IsMoveIn for 0.2 s, so while the animal stays up the animator is nudged every 3
			// s.
			this.gameObject.GetComponent<Animator>().SetBool("IsMoveIn", true);

			// call setting time
			Invoke("IdleCheckReSet", 0.2f);
		}
		else {
			CancelInvoke("IdleCheck");
		}
	}

	private void IdleCheckReSet() {
		this.gameObject.GetComponent<Animator>().SetBool("IsMoveIn", false);
	}

	public void PlayInFree(int pos) {
		this.MyKey = pos;
		// Keeps the current y, so the rise starts from wherever the animal already is.
		this.transform.localPosition = new Vector2(KeyPositionX[pos], this.transform.localPosition.y);
		StartCoroutine("MoveIn", this.transform.localPosition.y);
	}

	public void PlayInHard(int pos, float second) {
		this.Cur_State = KeyState.movein;
		this.transform.localPosition = new Vector2(KeyPositionX[pos], PosDownY);
		StartCoroutine("MoveIn", this.transform.localPosition.y);
		this.spriteRen.sprite = GM.GetSwapSprite();
		// Lowers the animal automatically after `second` seconds unless CancelAuto runs first.
		Invoke("PlayOut", second);
	}

	public void CancelAuto() {
		CancelInvoke("PlayOut");
	}

	public void PlayOut() {
		if(this.Cur_State == KeyState.movein) {
			// Stops an unfinished rise so that MoveIn and MoveOut don't both write the y position.
			StopCoroutine("MoveIn");
		}
		CancelInvoke("IdleCheck");

		this.Cur_State = KeyState.moveout;
		StartCoroutine("MoveOut", this.transform.localPosition.y);
		this.gameObject.GetComponent<Animator>().SetBool("IsMoveIn", false);
	}

	private void PlayOutEnd() {
		this.transform.localPosition = new Vector2(this.transform.localPosition.x, PosDownY);
		this.Cur_State = KeyState.ready;
	}

	public void EndingMoving(int pos) {
		this.MyKey = pos;
		this.Cur_State = KeyState.ending;
		this.transform.localPosition = new Vector2(KeyPositionX[pos], PosDownY);
		StartCoroutine("MoveIn", this.transform.localPosition.y);
		this.gameObject.GetComponent<Animator>().SetBool("IsEnd", true);
		// Callers pass 1–8, so the animal stands on keys 1–8 and uses sprites 0–7.
		this.spriteRen.sprite = GM.GetSwapSprite(pos-1);
	}

	public void StartIdle() {
		this.gameObject.GetComponent<Animator>().SetBool("IsEnd", true);
	}

	IEnumerator MoveIn(float curY){
		float timer = 0;
		while(true){
			// Advances 6 per second, so at 60 fps timer gains 0.1 per frame and the rise ends
			// after about 10 frames. Lerp clamps t, so any overshoot stays at PosUpY.
			timer += 6.0f * Time.deltaTime ;
			this.transform.localPosition = new Vector3 (this.transform.localPosition.x, Mathf.Lerp (curY, PosUpY, timer), 0);
			if (timer >= 1) {
				this.Cur_State = KeyState.stayin;
				StopCoroutine("MoveIn");
			}
			yield return null;
		}
	}

	IEnumerator MoveOut(float curY){
		float timer = 0;
		while(true){
			// Advances 5 per second, so the drop takes about 0.2 s. PlayOutEnd then snaps y to
			// PosDownY and sets the state to ready.
			timer += 5.0f * Time.deltaTime ;
			this.transform.localPosition = new Vector3 (this.transform.localPosition.x, Mathf.Lerp (curY, PosDownY, timer), 0);
			if (timer >= 1) {
				StopCoroutine("MoveOut");
				PlayOutEnd();
			}
			yield return null;
		}
	}
}

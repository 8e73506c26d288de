using UnityEngine;
using System.Collections;

public class FingerManager : MonoBehaviour {

	/// 손가락 객체
	private Transform[] fin;
	/// 손가락의 기본 위치
	public float FinReadyPosition;
	
	/// <summary>
	/// 목적지 건반 인덱스.
	/// </summary>
	private int Auto_Xpos;
	/// <summary>
	/// 목적지에 머무는 시간.
	/// </summary>
	private float Auto_Second;
	/// <summary>
	/// 손가락의 Y값을 제한.
	/// </summary>
	private bool bLimitHeight = false;
	/// <summary>
	/// Height Limit
	/// </summary>
	public float MaxHeight;

	/// <summary>
	/// 마우스 좌클릭 이벤트 중심에서 마우스 드레그 이벤트가 일어났는지 boolean값.
	/// </summary>
	private bool IsClick = false;

	/// <summary>
	/// 피아노 키보드 X축 키값 정보
	/// </summary>
	private static float[] KeyPositionX = new float[]{ -5.870000f, -4.460000f, -3.170000f, -1.980000f, -0.660000f, 0.610000f, 1.904199f, 3.250000f, 4.410000f, 5.790000f };

	/// <summary>
	/// 손가락관련 초기화작업.
	/// </summary>
	void Awake()
	{
		// Needs at least 11 child transforms; GetChild throws if fewer exist. Children 0..10 map
		// to touch indexes.
		fin = new Transform[11];
		for(int i =0;i <= 10; i++)
		{
			this.fin[i] = this.transform.GetChild(i);
		}
	}

	/// <summary>
	/// Start this instance.
	/// 유니티 스크립트 실행.
	/// </summary>
	void Start () {
		StartCoroutine("UpdatePiano");
	}

	/// <summary>
	/// Updates the piano.
	/// 매 프레임 입력에 따라 손가락 위치를 갱신.
	/// </summary>
	IEnumerator UpdatePiano()
	{
		while(true)
		{
			// Mouse input is used only in the Windows editor; every other platform reads touches.
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				if(Input.GetMouseButtonDown(0))
				{
					this.IsClick = true;
					
					Vector2 touch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					if(bLimitHeight)
					{
						// With the limit on, a point at or above MaxHeight leaves the finger where
						// it was.
						if(touch.y < MaxHeight)
						{
							this.fin[0].position = touch;
						}
					}
					else
					{
						this.fin[0].position = touch;
					}
				}
				else if(Input.GetMouseButtonUp(0))
				{
					this.IsClick = false;
					// Button-up resets after the drag check below is disabled, so the finger is
					// not moved again this frame.
					fin[0].localPosition = new Vector2(this.FinReadyPosition, 0);
				}
				
				if(this.IsClick)
				{
					Vector2 touch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					if(bLimitHeight)
					{
						if(touch.y < MaxHeight)
						{
							this.fin[0].position = touch;
						}
					}
					else
					{
						this.fin[0].position = touch;
					}
				}
			}
			else
			{
				for(int i=0; i<Input.touchCount; i++)
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Moved)
					{
						Vector2 touch = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
						if(bLimitHeight)
						{
							if(touch.y < MaxHeight)
							{
								// Touch index selects the finger, so an 11th simultaneous touch or
								// more (index 11+) overruns the array.
								this.fin[i].position = touch;
							}
						}
						else
						{
							this.fin[i].position = touch;
						}
						
					}
					else if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
					{
						// Ended and Canceled return the finger to the rest X in local space, so it
						// stays relative to this object.
						this.fin[i].localPosition = new Vector2(this.FinReadyPosition, 0);
					}
				}
			}
			
			// Waits one frame, so the loop runs once per frame like Update.
			yield return null;
		}
	}

	/// <summary>
	/// 손가락의 높이 제한 시작.
	/// </summary>
	public void PausePiano()
	{
		this.bLimitHeight = true;
	}

	/// <summary>
	/// 손가락의 높이 제한 해제.
	/// </summary>
	public void ResumePiano()
	{
		this.bLimitHeight = false;
	}

	/// <summary>
	/// 손가락의 위치를 reset.
	/// </summary>
	private void resetPosition()
	{
		this.fin[9].localPosition = new Vector2(this.FinReadyPosition, 0);
	}

	/// <summary>
	/// Delay to auto press.
	/// 목적지 건반과 머무는 시간을 저장.
	/// </summary>
	/// <param name="Xpos">Xpos.</param>
	/// <param name="second">Second.</param>
	public void DelayAutoPress(int Xpos, float second)
	{
		Auto_Xpos = Xpos;
		Auto_Second = second;
	}

	/// <summary>
	/// Auto piano press.
	/// 손가락을 건반 위치로 옮긴 후 일정 시간 뒤 원위치.
	/// </summary>
	/// <param name="Xpos">Xpos.</param>
	/// <param name="second">Second.</param>
	public void AutoPianoPress(int Xpos,float second)
	{
		// Xpos must be 0..9 to index KeyPositionX; any other value throws
		// IndexOutOfRangeException. Only finger 9 is used for automatic presses, so touch index 9
		// can move it too.
		this.fin[9].localPosition = new Vector2(KeyPositionX[Xpos], 0);
		// Each call schedules its own reset, so an earlier pending reset can return the finger
		// before a later press's time is up.
		Invoke("resetPosition",second);
	}
}

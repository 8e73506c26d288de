/*
 * Stores a fixed catalogue of 49 songs, numbered 0 to 48, and starts or stops one background
 * AudioSource. The three lookups share the song number. OpenMusic returns ints from 0 to 8 mixed
 * with the markers S, M and E. OpenMusic_FlowTime returns floats from 0.2 to 3.2, split by m
 * entries. OpenMusic_SongTitle returns the title. Every lookup call builds its result fresh, so
 * nothing is cached and a caller may change its array freely. Numbers outside 0 to 48 reach each
 * method's default: a lone E, a fixed twelve-value float list, or null. PlayBaseMusic and
 * StopBaseMusic drive ABaseObj and record the last request in a flag.
 */
using UnityEngine;

/// <summary>
/// A Unity component, so it runs only when attached to a GameObject, and its public AudioSource and
/// AudioClip fields show in the Inspector. The three song lookups read nothing but the readonly
/// markers, so they give the same result on any instance at any time. Only the base-music methods
/// need ABaseObj set up first.
/// </summary>
public class MusicClass : MonoBehaviour {

	/// <summary>
	/// Has no initializer, and the class has no constructor, so it keeps the int default 0; being
	/// readonly, no later code can change it. Each m in the OpenMusic_FlowTime lists therefore
	/// converts to 0f. No other entry there takes that value, since they all start at 0.2. Example:
	/// case 23 begins {0.8f, 0.8f, 0f, 0.8f, 0.8f, 0f, ...}.
	/// </summary>
	public readonly int m;
	/// <summary>
	/// Marker that sits among the plain values of the OpenMusic lists. At 10 it lies above the
	/// highest plain value used, 8, so one comparison tells a marker from a plain value. It can
	/// start a group, sit inside one, or come just before an M; cases 18, 5 and 13 show each.
	/// </summary>
	public readonly int S = 10;
	/// <summary>
	/// End marker: every OpenMusic list, the default included, has E as its last entry. The float
	/// lists from OpenMusic_FlowTime carry no such marker and end only at their Length. At 99 it is
	/// the largest value any int list holds.
	/// </summary>
	public readonly int E = 99;
	/// <summary>
	/// Group separator in the OpenMusic lists, at 98, just below E. Groups vary in size, from a
	/// single plain value as in case 1's 4,M to eight values in case 42. Lists close with M then E,
	/// as case 0 does, so the last group is ended by M before the end marker appears.
	/// </summary>
	public readonly int M = 98;
	/// <summary>
	/// The source that PlayBaseMusic and StopBaseMusic start and stop. It has to be assigned, in
	/// the Inspector or by other code, before either call; otherwise the call throws before the
	/// flag changes.
	/// </summary>
	public AudioSource ABaseObj;
	public AudioClip Abase;
	
	/// <summary>
	/// Holds the last request rather than the source's real state. It starts true, so
	/// IsBaseMusicPlaying reports true until StopBaseMusic first runs, whether or not anything has
	/// played. A clip that stops by itself also leaves it true.
	/// </summary>
	private bool IsBasePlaying = true;
	
	/// <summary>
	/// Fills arr with a newly built int list for song MusicNo. As an out parameter, arr must be
	/// assigned on every path, and the default branch covers unknown numbers. Example: MusicNo 9
	/// gives 33 entries, {4,5,4,3,98,2,3,4,98,...,2,0,98,99}. M (98) sits at index 4 and E (99) at
	/// index 32.
	/// </summary>
	public void OpenMusic(int MusicNo,out int[] arr){
		// Song numbers 0 to 48 each have their own literal list; every other int, negatives
		// included, falls to default. OpenMusic_FlowTime and OpenMusic_SongTitle switch over the
		// same 0 to 48, so one song number selects an entry in all three.
		switch(MusicNo){
		case 0://ABC 
			arr = new int[]{  0,0,4,4,M,
			 5,5,4,M,
			 3,3,2,2,M,
			 1,1,1,1,0,
			 S,M,
			 4,4,3,3,M,
			 2,2,1,
			 S,M,
			 4,4,4,3,M,
			 2,2,1,
			 S,
			 M,
			 0,0,4,4,M,
			 5,5,4,M,
			 3,3,2,2,M,
			 1,1,0,
			 M,
			 0,0,4,4,M,
			 5,5,4,M,
			 3,3,2,2,M,
			 1,1,1,1,0,
			 S,M,
			 4,4,3,3,M,
			 2,2,1,
			 S,M,
			 4,4,4,3,M,
			 2,2,1,
			 S,M,
			 0,0,4,4,M,
			 5,5,4,M,
			 3,3,2,2,M,
			 1,1,0,
			 M,E};
			break;
		case 1://Baa Baa Black sheep
			// Groups here can be a single plain value, as in 4,M and 0,M, so a reader cannot
			// assume at least two values between separators.
			arr = new int[]{  0,0,M,
												4,4,M,5,6,7,5,M,
												4,M,3,3,M,2,2,M,1,1,M,0,M,
												4,4,4,M,3,3,3,M,2,2,2,M,
												1,1,M,4,4,4,M,3,4,5,3,M,
												2,1,1,M,0,
												M,
											  E};
			break;
		case 2://Baby bye
			// Thirty-six entries in all: 35 plain values and markers, then E, with S appearing
			// once, just before the final M.
			arr = new int[]{  4,2,2,M,3,1,1,M,
												0,1,2,3,M,4,5,4,M,
												4,2,2,M,3,1,1,M,
												0,0,4,4,M,0,0,0,S,
												M,
											  E};
			break;
		case 3://Deep and wide
			arr = new int[]{  4,2,4,M,7,5,7,6,5,
												M,4,4,5,4,
												3,2,M,
												1,M,4,2,4,M,
												7,5,7,6,5,
												M,
												4,7,7,6,5,6,M,7,M,
											  E};
			break;
		case 4://Follow me
			arr = new int[]{  4,4,2,M,4,4,2,2,M,4,4,5,4,M,3,
												M,3,3,1,1,M,3,3,1,1,
												M,4,3,2,1,M,0,
												M,
											  E};
			break;
		case 5://Hickory dickory dock
			// S sits inside a group here, between 7 and 2 in M,7,S,2,M, not only next to a
			// separator.
			arr = new int[]{  2,3,4,4,5,6,M, 7, S,
												2,M,2,3,4,4,5,6,M,
												7,S,
												2,M,7,7,6,S,6,M,
												5,5,4,M,4,5,4,3,2,1,M,
												0,M,
											  E};
			break;
		case 6://Humpty dumpty
			arr = new int[]{  0,0,2,2,M,1,2,1,0,S,
												M,2,2,4,4,M,3,4,3,2,S,
												M,5,5,5,4,4,4,M,3,3,3,2,S,
												M,3,3,3,2,2,2,M,1,2,1,0,S,
												M,
											  E};
			break;

		case 7://I'm a nut
			arr = new int[]{  2,4,4,5,M,2,4,4,M,2,4,4,5,M,
												2,1,1,
												M,2,4,4,5,M,
												2,4,4,M,2,4,4,5,M,
												2,1,0,
												M,2,2,M,0,S,S,
												2,2,M,0,S,S,2,2,M,0,S,S,S,
												M,
											  E};
			break;
		case 8://Jingle bells
			arr = new int[]{  2,2,2,M,
												2,2,2,M,
												2,4,0,1,M,
												2,M,3,3,3,3,M,
												3,2,2,2,M,2,1,1,2,
												M,1,4,M,
												2,2,2,M,
												2,2,2,M,
												2,4,0,1,M,
												2,M,3,3,3,3,M,
												3,2,2,2,M,
												4,4,2,1,M,
												0,M,
											  E};
			break;
		case 9://London bridge
			arr = new int[]{  4,5,4,3,M,
												2,3,4,M,
												1,2,3,M,
												2,3,4,M,
												4,5,4,3,M,
												2,3,4,M,
												1,4,M,
												2,0,M,
											  E};
			break;
		case 10://Los pollitos
			arr = new int[]{0,0,0,2,M,
												4,4,M,
												5,5,5,7,M,
												4,4,M,
												3,3,3,4,M,
												2,4,M,
												1,3,2,1,M,
												0,0,M,
											  E};
			break;
		case 11://Mary had a little lamb
			arr = new int[]{  2,1,0,1,M,
												2,2,2,M,
												1,1,1,M,
												2,4,4,M,
												2,1,0,1,M,
												2,2,2,2,M,
												1,1,2,1,M,
												0,S,
												M,
											  E};
			break;
		case 12://Omotsio Tsukimasho
			// Eighteen groups, each closed by M, and no S anywhere, so splitting on M gives
			// exactly eighteen runs of plain values.
			arr = new int[]{  0,0,2,0,M,
											  2,4,2,0,M,
											  0,0,2,0,M,
											  2,4,2,0,M,
											  2,4,0,M,
											  2,4,0,M,
											  2,4,2,4,M,
											  2,4,0,M,
											  2,5,4,M,
											  2,5,4,M,
											  2,5,2,5,M,
											  2,5,4,M,
											  0,0,M,
											  0,2,4,M,
											  4,4,M,
											  4,2,0,M,
											  0,2,4,2,M,
											  0,2,4,M,
											  E};
			break;
		case 13://Pease porridge hot
			// Every group here ends S,M, so S can come directly before the separator. The list
			// finishes 1,1,0,S,M,E.
			arr = new int[]{ 0,0,0,4,S,M, 
											 5,5,5,4,S,M,
											 3,3,3,2,2,2,M,
											 1,1,0,S,M,
											 0,0,0,4,S,M,
											 5,5,5,4,S,M,
											 3,3,3,2,2,2,M,
											 1,1,0,S,M,
											E};
			break;
		case 14://Row, row, row your boat
			arr = new int[]{ 0,0,M,0,1,2,M,
												2,1,2,3,M,
												4,S,M,
												7,7,7,4,4,4,M,
												2,2,2,0,0,0,M,
												4,3,2,1,M,
												0,S,M,
			                  E};
			break;
		case 15://Rub a dub dub
			arr = new int[]{  0,0,0,0,0,M,
												2,2,2,2,2,M,
												4,4,4,4,4,M,
												4,S,4,M,
												0,0,0,4,4,4,M,
												2,2,2,0,0,0,M,
												4,4,3,2,1,M,
												0,S,S,M,
												E};
			break;
		case 16://San sereni
			arr = new int[]{ 4,2,3,M,4,4,4,
											 M,5,4,3,2,M,
											 4,3,M,3,1,2,M,3,3,M,
											 4,3,2,1,M,
											 3,2,1,M,2,1,2,1,M,0,1,
											 M,2,1,2,1,
											 M,0,S,
											 M,
										 E};
		break;
		case 17://Sorida
			// One group may hold S more than once, as in 0,S,0,0,S,M.
			arr = new int[]{  4,2,0,S,M,
												4,2,0,2,M,
												0,2,0,S,M,
												4,2,0,S,M,
												4,2,0,2,M,
												0,2,0,S,M,
												0,S,0,0,S,M,
												0,S,0,0,S,2,M,
												0,S,2,0,S,M,
												0,S,0,0,S,M,
												0,S,0,0,S,2,M,
												0,S,2,0,S,M,
												E};
		break;
		case 18: // Ten in a bed
			// A group may begin with S, as S,7,M and S,0,0,M do here.
			arr = new int[]{  0,0,M,
												3,3,3,M,
												3,0,0,M,
												3,3,3,M,
												3,7,M,
												5,3,M,
												S,7,M,
												5,3,M,
												S,0,0,M,
												3,3,M,
												3,3,0,M,
												3,3,M,
												3,M,
											  E};
			break;
		case 19: // The first noel
			arr = new int[]{  2,1,M,
												0,1,2,3,M,
												4,5,6,M,
												7,6,5,M,
												4,5,6,M,
												7,6,5,M,
												4,5,6,M,
												7,4,3,M,
												2,S,
												2,1,M,
												0,1,2,3,M,
												4,5,6,M,
												7,6,5,M,
												4,5,6,M,
												7,6,5,M,
												4,5,6,M,
												7,4,3,M,
												2,S,
												2,1,M,
												0,1,2,3,M,
												4,7,6,M,
												5,5,M,
												4,M,
												7,6,5,M,
												4,5,6,M,
												7,4,3,M,
												2,S,
												M,
												E};
			break;
		case 20: // The wind tells me
			arr = new int[]{ 2,4,4,2,4,4,M,
												5,5,4,5,4,5,4,M,
												2,4,4,2,4,4,M,
												5,5,4,5,4,5,6,M,
												7,7,7,7,M,S,
												7,7,7,5,4,2,4,M,
												2,4,2,4,M,2,0,S,
												M,
											  E};
			break;
		case 21: // This little pig went to market
			arr = new int[]{ 0,0,0,0,1,2,M,
												0,0,S,M,
												1,1,1,1,2,3,M,
												1,S,M,
												2,2,2,2,3,4,M,
												2,2,S,M,
												3,3,3,3,4,5,M,
												3,S,3,M,
												4,4,4,4,2,M,
												3,4,5,6,7,S,M,
												4,3,1,M,
												0,S,M,
											  E};
			break;
		case 22: // This old man
			arr = new int[]{ 4,2,4,M,
												4,2,4,M,
												5,4,3,2,M,
												1,2,3,2,3,M,
												4,0,0,0,0,M,
												0,1,2,3,4,M,
												4,1,1,3,M,
												2,1,0,M,
												E};
			break;
		case 23: // Twinkle, Twinkle, Little star
			// Six lines of eleven entries give 66 values before E, so the list is 67 long. Groups
			// hold two plain values, except every fourth group, which holds one.
			arr = new int[]{ 0,0,M,4,4,M,5,5,M,4,M,
												3,3,M,2,2,M,1,1,M,0,M,
												4,4,M,3,3,M,2,2,M,1,M,
												4,4,M,3,3,M,2,2,M,1,M,
												0,0,M,4,4,M,5,5,M,4,M,
												3,3,M,2,2,M,1,1,M,0,M,
												E};
			break;
		case 24://갈매기
			arr = new int[]{  0,1,M,2,4,M,5,7,M,4,M,5,4,M,
												2,1,0,M,1,M,1,S,M,
												0,1,M,2,4,M,5,7,M,4,M,
												2,1,0,M,1,4,M,2,M,2,S,M,
												4,4,M,5,4,M,7,5,M,4,M,7,7,M,7,5,4,M,7,M,7,S,M,
												0,1,M,2,4,M,5,7,M,4,M,
												2,4,M,2,1,M,0,M,0,S,
												M,E};
			break;
		case 25://개구리
			arr = new int[]{ 4,4,4,4,M,4,4,2,M,2,2,2,2,M,0,S,M,
											 1,1,1,1,M,1,1,3,M,2,3,2,1,M,0,S,M,
											 1,1,1,2,M,3,2,1,M,2,2,2,5,M,4,S,M,
											 1,1,1,2,M,3,2,1,M,2,1,2,5,M,4,S,M,
											 7,7,7,7,M,7,4,2,M,1,2,3,4,M,5,S,M,
											 4,4,4,4,M,4,5,6,M,7,7,7,7,M,7,S,M,
	     	E};
			break;
		case 26://겨울밤
			// Each of the five lines ends with one plain value, then S, then M. Every fourth group
			// is therefore a single value plus S.
			arr = new int[]{  4,4,M,4,5,4,3,M,2,2,M,2,S,M,
										    3,3,M,3,4,3,2,M,1,1,M,1,S,M,
										    0,1,M,2,3,M,4,4,4,5,M,4,S,M,
										    7,4,M,4,5,4,3,M,2,3,M,4,S,M,
										    7,4,M,4,5,4,3,M,2,1,M,0,S,M,
	     	E};
			break;
		case 27://고사리 끊자
			arr = new int[]{  2,2,2,2,5,2,M,5,5,M,
										    2,5,2,5,2,M,5,5,M,5,5,5,5,M,7,5,7,5,
										    2,5,M,2,2,2,5,M,5,5,5,S,M,5,5,M,5,2,5,M,
										    2,2,2,2,5,2,M,5,2,M,5,5,5,5,5,5,M,7,5,7,5,
										    2,5,M,2,2,2,2,M,5,2,5,5,M,
		        E};
			break;
		case 28://곰 세마리
			arr = new int[]{  0,0,0,0,0,M,2,4,4,2,0,M,
										    4,4,2,4,4,2,M,0,0,0,M,4,4,2,0,M,4,4,4,M,
										    4,4,2,0,M,4,4,4,M,4,4,2,0,M,4,4,4,5,4,M,7,4,7,4,M,2,1,0,M,
	     	E};
			break;
		case 29://나는 나는 자라서
			arr = new int[]{  0,2,4,2,M,5,5,4,M,2,3,4,2,M,0,2,1,M,
										    0,2,4,2,M,5,5,5,4,M,2,3,4,2,M,1,1,2,0,M,
	     	E};
			break;
		case 30://나비야
			arr = new int[]{  4,2,2,M,3,1,1,M,0,1,2,3,M,4,4,4,M,
										    4,2,2,2,M,3,1,1,M,0,2,4,4,M,
										    2,2,2,M,1,1,1,1,M,1,2,3,M,
										    2,2,2,2,M,2,3,4,M,4,2,2,M,3,1,1,M,
										    0,2,4,4,M,1,2,0,M,
	     	E};
			break;
		case 31://달맞이
			arr = new int[]{  4,2,1,M,0,0,1,2,M,4,4,4,5,M,
										    4,S,M,2,2,4,4,M,5,5,4,4,M,2,2,4,2,1,0,M,1,S,M,
											  7,7,5,4,M,0,1,2,5,M,4,3,2,1,M,0,S,M,
	     	E};
			break;
		case 32://돌다리
			// Holds exactly the same int sequence as case 9. The two songs differ only in
			// OpenMusic_FlowTime, and each case builds its own array, so editing one leaves the
			// other as it is.
			arr = new int[]{  4,5,4,3,M,
										    2,3,4,M,
											  1,2,3,M,
										    2,3,4,M,
										    4,5,4,3,M,
										    2,3,4,M,
										    1,4,M,
										    2,0,M,
				E};
			break;
		case 33://똑같아요
			arr = new int[]{  0,2,4,M,
										    0,2,4,M,
										    5,5,5,M,
										    4,S,M,
										    3,3,3,M,
										    2,2,2,M,
										    1,1,1,M,
										    0,S,M,
				E};
			break;
		case 34://뱅글뱅글
			arr = new int[]{ 0,1,2,3,4,5,M,
											 4,2,0,M,
											 3,3,1,4,M,
											 4,S,M,
											 0,1,2,3,4,5,M,
											 4,7,4,M,
											 3,2,1,M,
										   0,S,M,
			  E};
			break;
		case 35://봄바람
			arr = new int[]{ 4,5,4,2,1,0,M,7,5,M,4,2,2,0,M,1,S,M,
											 4,5,4,2,1,0,M,7,5,M,5,4,2,0,2,1,M,0,S,M,                         
											 7,6,5,M,4,2,M,5,4,2,0,M,1,S,M,
											 4,5,4,2,1,0,M,7,5,M,5,4,2,0,2,1,M,0,S,M,
				E};
			break;
		case 36://비행기
			arr = new int[]{ 5,4,3,4,M,5,5,5,M,4,4,4,M,5,5,5,M,
											 5,4,3,4,M,5,5,5,M,4,4,5,4,M,3,M,
											 E};
			break;
		case 37://뻐꾸기
			arr = new int[]{  4,2,M,4,2,M,1,0,1,M,0,M,1,1,2,M,3,1,M,2,2,3,M,
										    4,2,M,4,2,M,4,2,M,3,2,1,M,0,M,					
										  E};
			break;
		case 38://사과같은 내 얼굴
			arr = new int[]{ 0,1,2,2,M,3,2,1,M,1,2,3,3,M,4,3,2,M,
											 2,3,4,4,M,7,5,4,4,M,0,1,2,2,M,1,0,M,	
										 E};
			break;
		case 39://산중호걸
			arr = new int[]{ 7,4,M,2,1,2,1,2,0,M,4,0,2,4,M,
										   2,1,2,1,2,0,M,7,7,4,4,M,2,1,2,1,2,0,M,4,0,2,4,M,2,1,0,M,
										   5,5,5,M,5,5,5,M,5,7,7,M,5,4,5,4,S,M,
										   7,4,M,2,1,2,1,2,0,M,4,0,2,4,M,2,1,0,S,M, 
										   5,5,5,M,5,5,5,M,5,7,7,M,5,4,5,4,S,M, 
										   7,4,M,2,1,2,1,2,0,M,4,0,2,4,M,2,1,0,S,M,                   
			  E};
			break;
		case 40://소금쟁이
			arr = new int[]{ 7,7,5,M,4,5,4,2,M,4,1,1,1,M,1,S,M,0,1,2,3,
												M,4,5,4,M,7,7,6,5,M,4,S,M,               
											 7,7,7,M,7,7,4,2,M,5,5,5,5,M,5,S,M,
											 4,4,4,4,M,4,2,0,M,1,1,4,4,M,2,S,
											 M,0,1,2,3,M,4,5,4,M,7,7,6,5,M,4,S,
											 M,0,1,2,3,M,4,5,4,M,5,4,5,6,M,7,S,M,	
											E};
			break;
		case 41://싹싹 닦아라
			arr = new int[]{  5,3,0,3,M,5,3,0,3,M,
											  5,5,0,0,M,5,S,M,
											4,2,0,2,M,4,2,0,2,M,
											4,4,0,0,M,4,S,M,
											5,3,0,3,M,5,3,0,3,M,  
											5,5,0,0,M,5,S,M,                 
											4,4,5,4,3,M,2,1,0,0,M,1,2,2,M,3,S,M,
											  E};
			break;
		case 42://줄넘기
			// Contains a group of eight plain values, 3,4,5,5,5,5,5,4, and ends S, M, E.
			arr = new int[]{  5,3,4,M,3,4,5,3,4,M,
							3,4,5,3,4,M,3,4,5,3,4,M,
							3,4,5,3,4,M,
							5,3,4,M,7,S,7,S,M,
							7,S,7,S,M,3,4,5,5,5,5,4,M,
							5,5,7,5,5,4,M,5,5,5,5,5,4,M,
							5,5,7,5,5,4,M,5,5,5,5,5,4,M,
							5,5,7,5,5,4,M,3,4,5,5,5,5,4,M,
							5,5,7,5,5,4,M,3,4,5,3,4,M,3,4,5,5,5,5,5,4,
							M,5,4,3,4,5,S, M,E};
			break;
		case 43: // 창 밖을 보라
			// Uses the value 8, the only list in this switch to go above 7.
			arr = new int[]{ 4,4,4,4,2,M,4,4,4,4,2,M,4,4,2,4,7,M,6,S,M,8,8,8,8,7,
											 M,6,6,6,6,5,M,4,4,4,3,3,M,2,S,M,4,4,4,4,2,M,4,4,4,4,2,M,
											 4,4,2,4,4,7,7,M,6,S,M,8,8,8,8,7,M,6,6,6,6,5,M,4,4,4,5,6,M,
											 7,S,M,3,0,3,5,M,7,7,7,S,M,4,2,0,2,M,4,S,M,3,0,3,5,M,
											 7,7,7,7,M,8,7,6,5,M,4,5,6,M,4,4,4,4,2,M,4,4,4,4,2,M,                        
											 4,4,2,4,7,M,6,S,M,8,8,8,8,7,M,6,6,6,6,5,M,4,4,4,5,6,M,
											 7,S,M,E};
			break;
		case 44: // 퐁당퐁당
			arr = new int[]{  0,1,2,2,M,0,2,4,5,4,M,0,1,2,2,M,0,2,4,5,4,M,
												5,4,2,M,5,4,2,M,1,1,0,1,M,2,4,4,M,5,5,4,5,M,7,7,7,S,M,
										    4,4,2,1,M,0,S,M,
										    1,2,0,2,M,4,4,4,M,1,2,3,2,1,M,0,S,M,
	     	E};
			break;
		case 45://학교종
			arr = new int[]{  4,4,5,5,M,4,4,2,M,4,4,2,2,M,1,S,M,4,4,5,5,M,
										    4,4,2,M,4,2,1,2,M,0,S,M,
	     	E};
			break;
		case 46://할미꽃
			arr = new int[]{  4,7,6,5,M,4,2,4,M,5,1,1,1,M,1,2,0,M,2,2,2,2,M,2,2,3,4,M,5,4,4,2,M,1,2,0,M,
										    4,7,6,5,M,4,2,4,M,5,1,1,1,M,1,2,0,M,2,2,2,2,M,2,2,3,4,M,5,4,4,2,M,1,2,0,M,
	     	E};
			break;
		case 47://햇볕은 쨍쨍
			arr = new int[]{  0,2,4,M,4,4,M,2,3,4,2,M,0,0,M,7,6,7,5,M,4,5,4,2,M,7,6,7,5,M,4,5,4,2,M,5,5,4,4,M,2,2,4,4,M,1,0,1,2,M,0,0,M,
	     	E};
			break;
		case 48://흰구름
			arr = new int[]{  0,0,1,2,0,M,2,2,3,4,2,M,4,5,6,7,6,5,M,4,3,2,1,M,1,1,2,3,1,M,2,2,3,4,2,M,4,7,6,5,4,3,M,2,1,0,M,
	     	E};
			break;

		
		default:
			// A one-entry list holding only E, so a reader that stops at E sees an empty song.
			// Reading index 1 or beyond goes out of range. Example: MusicNo 49 or -1 gives {99}.
			arr = new int[]{E};
			break;

		} // end switch	
	} // end OpenMusic

  // Flowtime Value =================================================================
	public void OpenMusic_FlowTime(int MusicNo,out float[] arr){
		// Fills arr with a newly built float list for song MusicNo. It holds positive values from
		// 0.2 to 3.2, and each m (0f) marks a group boundary. No end marker exists: Length is the
		// only end, and every numbered case closes with m. Example: MusicNo 9 gives 32 values,
		// beginning {1.2f,0.4f,0.8f,0.8f,0f} and ending {1.6f,1.6f,0f}.
		switch(MusicNo){
		case 0:// ABC
			arr = new float[]{ 0.8f,0.8f,0.8f,0.8f,m,
											   0.8f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.4f,0.4f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,

											  0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,

											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.4f,0.4f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,1.6f,m,
											  0.8f,0.8f,0.8f,0.8f,m,
											  0.8f,0.8f,1.6f,m
			};
			break;
		case 1: // Baa Baa Black sheep
			arr = new float[]{  0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												1.6f,m
											  };
			break;
		case 2: // Baby bye
			arr = new float[]{  0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m
											  };
			break;
		case 3: // Deep and wide
			// 3.2f, the largest value in these lists, fills a whole group by itself here, as it
			// also does in case 8.
			arr = new float[]{  1.2f,0.4f,1.6f,m,
												1.2f,0.4f,0.8f,0.4f,0.4f,m,
												0.8f,0.8f,0.4f,0.4f,0.4f,0.4f,m,
												3.2f,m,
												1.2f,0.4f,1.6f,m,
												1.2f,0.4f,0.8f,0.4f,0.4f,m,
												0.8f,0.8f,0.4f,0.4f,0.4f,0.4f,m,
												3.2f,m
											  };
			break;
		case 4: // Follow me
			arr = new float[]{  0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.6f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.6f,m
											  };
		break;
		case 5: // Hickory dickory dock
			arr = new float[]{  0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.6f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,1.2f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												2.4f,m
											  };
			break;
		case 6: // Humpty dumpty
			// Every group here adds up to 2.4: 0.8+0.4+0.8+0.4, 0.4+0.4+0.4+0.8+0.4, or six times
			// 0.4. An edit that keeps that sum keeps the pattern.
			arr = new float[]{  0.8f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m,
												0.8f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m
											  };
			break;
		case 7://I'm a nut
			arr = new float[]{  0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.4f,0.4f,m,
												0.8f,0.8f,0.8f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,0.8f,m
											  };
			break;
		case 8://Jingle bells
			// Every group here adds up to 3.2, whether as 0.8+0.8+1.6, four times 0.8, 1.6+1.6, or
			// a lone 3.2f.
			arr = new float[]{  0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												3.2f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												1.6f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												3.2f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												3.2f,m
											  };
			break;
		case 9://London bridge
			arr = new float[]{  1.2f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												1.2f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												1.6f,1.6f,m,
												1.6f,1.6f,m
											  };
			break;
		case 10://Los pollitos
			// 0.2f, the smallest value used, pairs with 0.6f here, and the pair adds up to 0.8,
			// the same as two 0.4f.
			arr = new float[]{  0.6f,0.2f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												0.8f,0.8f,m
											  };
			break;
		case 11:// Mary had a little lamb
			arr = new float[]{  0.6f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m
											  };
			break;
		case 12://Omotsio Tsukimasho
			arr = new float[]{  0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m
											  };
			break;
		case 13: // Pease porridge hot
			arr = new float[]{  0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,0.4f,0.4f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,0.4f,0.4f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m
											  };
			break;
		// Same song number as the other tables' case 14; its title comes from
		// OpenMusic_SongTitle(14).
		case 14:
			arr = new float[]{  1.2f,1.2f,m,
												0.8f,0.4f,1.2f,m,
												0.8f,0.4f,0.8f,0.4f,m,
												1.6f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.8f,0.4f,m,
												1.6f,0.8f,m
											  };
			break;
		case 15://Rub a dub dub
			arr = new float[]{  0.4f,0.4f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m,
												1.6f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.8f,0.4f,m,
												1.6f,0.4f,0.4f,m
											  };
			break;
		case 16:// San sereni
			arr = new float[]{  0.8f,0.4f,0.4f,m,
												1.2f,0.2f,0.2f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.8f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m
											  };
			break;
		case 17://Sorida
			arr = new float[]{   0.8f,0.4f,0.4f,0.8f,m,
											   0.8f,0.4f,0.8f,0.4f,m,
												 0.8f,0.4f,0.4f,0.8f,m,
											   0.8f,0.4f,0.4f,0.8f,m,
												 0.8f,0.4f,0.8f,0.4f,m,
												 0.8f,0.4f,0.4f,0.8f,m,
												 0.4f,0.4f,0.4f,0.4f,0.8f,m,
												 0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												 0.4f,0.4f,0.4f,0.4f,0.8f,m,
												 0.4f,0.4f,0.4f,0.4f,0.8f,m,
												 0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												 0.4f,0.4f,0.4f,0.4f,0.8f,m
											  };
			break;
		case 18: // Ten in a bed
			arr = new float[]{  0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,m
											  };
			break;
		case 19: // The first noel
			arr = new float[]{  0.4f,0.4f,m,
												1.2f,0.4f,0.4f,0.4f,m,
												1.6f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.4f,0.4f,m, 
												1.2f,0.4f,0.4f,0.4f,m,
												1.6f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.4f,0.4f,m, 
												1.2f,0.4f,0.4f,0.4f,m,
												1.6f,0.4f,0.4f,m,
												1.6f,0.8f,m,
												2.4f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m
											  };
			break;
		case 20: // The wind tells me
			arr = new float[]{  0.4f,0.8f,0.4f,0.4f,0.8f,0.4f,m,
												0.4f,0.8f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.8f,0.4f,0.4f,0.8f,0.4f,m,
												0.4f,0.8f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.4f,0.4f,0.6f,0.2f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,1.2f,0.4f,1.2f,m,
												0.4f,2.4f,0.4f,m
											  };
			break;
		case 21: // This little pig went to market
			arr = new float[]{  0.8f,0.4f,0.4f,0.8f,0.4f,0.4f,m,
												0.8f,1.6f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.4f,0.4f,m,
												2.4f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.4f,0.4f,m,
												0.8f,1.6f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.4f,0.4f,m,
												2.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												1.6f,0.8f,0.8f,m,
												2.4f,0.8f,m
											  };
			break;
		case 22: // This old man
			arr = new float[]{  0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.4f,0.4f,m,
												0.8f,0.8f,0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m
												};
			break;
		case 23: // Twinkle, Twinkle, Little star
			// Every group adds up to 1.6, as two 0.8f or one 1.6f. The 28 groups give 77 entries,
			// all ending in m.
			arr = new float[]{  0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												1.6f,m
											  };
			break;
		case 24: // 갈매기
			// Every group adds up to 2.4, as 1.6+0.8, three times 0.8, or a lone 2.4f.
			arr = new float[]{  1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												2.4f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												2.4f,m,
												1.6f,0.8f,m
											  };
			break;
		case 25://개구리
			arr = new float[]{  0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m
											  };
			break;
		case 26: // 겨울밤
			arr = new float[]{  0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,m,
												0.8f,0.8f,m
											  };
			break;
		case 27://고사리 끊자
			arr = new float[]{ 0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.2f,1.2f,m,
												0.8f,0.4f,0.4f,0.4f,0.4f,m,
												1.2f,1.2f,m,
												0.8f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.8f,0.8f,0.4f,m,
												0.8f,0.4f,0.8f,0.4f,m,
												1.2f,1.2f,m,
												0.8f,0.4f,1.2f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.2f,1.2f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.8f,0.4f,m,
												0.4f,0.4f,0.4f,1.2f,m
											  };
			break;
		case 28: // 곰 세마리
			// Every group adds up to 3.2, for example 0.8+0.4+0.4+0.8+0.8 or 0.4+0.4+0.4+0.4+1.6.
			arr = new float[]{  0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,0.8f,0.8f,m,
												0.4f,0.4f,0.8f,0.4f,0.4f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m
											  };
			break;
		case 29: // 나는 나는 자라서
			arr = new float[]{  0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												1.2f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,1.6f,m,
												1.2f,0.4f,0.8f,0.8f,m,
												0.8f,0.4f,0.4f,1.6f,m

											  };
			break;
		case 30: // 나비야
			arr = new float[]{  0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m

											  };
			break;
		case 31://달맞이
			arr = new float[]{  1.6f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												2.4f,0.8f,m,
												1.2f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												1.2f,0.4f,0.4f,0.4f,0.4f,0.4f,m, 
												2.4f,0.8f,m,
												1.2f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												2.4f,0.8f,m

											  };
			break;
		case 32://돌다리
			// OpenMusic returns identical ints for 9 and 32, yet this list differs from case 9.
			// Its first group here is 0.6f,0.2f,0.4f,0.4f, where case 9 has 1.2f,0.4f,0.8f,0.8f.
			arr = new float[]{  0.6f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.8f,0.8f,m,
												0.4f,1.2f,m

								};
			break;
		case 33://똑같아요
			arr = new float[]{  0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m

								};
			break;
		case 34:// 뱅글뱅글
			arr = new float[]{  0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,m,
												0.4f,0.4f,0.8f,0.8f,m, 
												1.6f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m

								};
			break;
		case 35://봄바람
			arr = new float[]{  1.2f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.6f,1.6f,m, 
												0.8f,0.8f,1.2f,0.4f,m,
												2.4f,0.8f,m,
												1.2f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.6f,1.6f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												2.4f,0.8f,m,
												1.6f,0.8f,0.8f,m,
												1.6f,1.6f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												2.4f,0.8f,m,
												1.2f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
												1.6f,1.6f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												2.4f,0.8f,m

								};
			break;
		case 36://비행기
			arr = new float[]{  0.6f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.4f,0.4f,0.8f,m,
												0.6f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.8f,m,  
												0.4f,0.4f,0.6f,0.2f,m,
												1.6f,m

								};
			break;
		case 37://뻐꾸기
			arr = new float[]{  0.8f,1.6f,m,
												0.8f,1.6f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,m,  
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												1.6f,0.8f,m,
												
												1.6f,0.8f,m,
												1.6f,0.8f,m,
												0.8f,0.8f,0.8f,m,
												2.4f,m

											  };
			break;
		case 38://사과같은 내 얼굴
			arr = new float[]{  0.4f,0.4f,0.8f,0.8f,m,
												0.4f,0.4f,1.6f,m,
												0.4f,0.4f,0.8f,0.8f,m,
												0.4f,0.4f,1.6f,m,
												0.4f,0.4f,0.8f,0.8f,m,
												0.4f,0.4f,0.8f,0.8f,m,
												0.4f,0.4f,0.8f,0.8f,m,
												0.8f,1.6f,m

								};
			break;
		case 39://산중호걸
			arr = new float[]{  1.6f,1.6f,m,
  				      			      0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
												0.4f,0.4f,0.8f,1.2f,0.4f,m,
												1.6f,1.6f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
												0.8f,0.8f,1.6f,m,
												0.8f,0.8f,1.6f,m,
		       							0.8f,0.8f,1.6f,m,
												0.4f,0.4f,0.8f,1.2f,0.4f,m,
												1.6f,1.6f,m,
												0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m,
												0.8f,0.8f,0.8f,0.8f,m,
		       							0.8f,0.8f,0.8f,0.8f,m,
		       							0.8f,0.8f,0.8f,0.8f,m
		
				};
			break;
		case 40://소금쟁이
			arr = new float[]{  0.8f,0.4f,0.4f,m, 
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
     										0.4f,0.4f,0.8f,m,
     										0.4f,0.4f,0.4f,0.4f,m,
     										1.2f,0.4f,m,  

     										0.8f,0.4f,0.4f,m, 
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
     										0.4f,0.8f,0.4f,m,
     										0.4f,0.4f,0.4f,0.4f,m,
     										1.2f,0.4f,m,  

     										0.4f,0.4f,0.4f,0.4f,m,
     										0.4f,0.4f,0.8f,m,
     										0.4f,0.4f,0.4f,0.4f,m,
     										1.2f,0.4f,m,
     										0.4f,0.4f,0.4f,0.4f,m,
     										0.4f,0.4f,0.8f,m,
     										0.4f,0.4f,0.4f,0.4f,m,
     										1.2f,0.4f,m


											};
			break;
		case 41://싹싹 닦아라
			arr = new float[]{  0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												1.2f,0.4f,m,
												0.4f,0.2f,0.2f,0.4f,0.4f,m,
												0.4f,0.4f,0.4f,0.4f,m,
												0.8f,0.4f,0.4f,m,
												1.2f,0.4f,m
												
												};
			break;
		case 42://줄넘기
			arr = new float[]{  0.8f,0.8f,1.6f,m,
													0.4f,0.4f,0.4f,0.4f,1.6f,m,
													0.4f,0.4f,0.4f,0.4f,1.6f,m,
													0.4f,0.4f,0.4f,0.4f,1.6f,m,  
													0.4f,0.4f,0.4f,0.4f,1.6f,m,  
													0.8f,0.8f,0.8f,m,
													0.8f,0.8f,0.8f,0.8f,m,  
													0.8f,0.8f,0.8f,0.8f,m,  
													0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.8f,m,     
													0.4f,0.4f,0.8f,0.4f,0.4f,0.8f,m,     
													0.8f,0.4f,0.4f,0.4f,0.4f,0.8f,m,     
	  											0.4f,0.4f,0.8f,0.4f,0.4f,0.8f,m,     
	 											  0.8f,0.4f,0.4f,0.4f,0.4f,0.8f,m,     
	  											0.4f,0.4f,0.8f,0.4f,0.4f,0.8f,m,     
	 											  0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.8f,m,     
	  											0.4f,0.4f,0.8f,0.4f,0.4f,0.8f,m,  	   
	 											  0.4f,0.4f,0.4f,0.4f,1.6f,m,
	 											  0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,m,  
	 											  0.4f,0.4f,0.4f,0.4f,0.8f,0.8f,m


												};
			break;
		case 43: // 창 밖을 보라
			// Every group adds up to 3.2: 0.4+0.8+0.4+0.8+0.8, 2.4+0.8, 0.8+0.4+1.6+0.4, or
			// 0.4+0.8 plus five times 0.4.
			arr = new float[]{ 0.4f,0.8f,0.4f,0.8f,0.8f,m,
												 0.4f,0.8f,0.4f,0.8f,0.8f,m,
												 0.4f,0.8f,0.4f,0.8f,0.8f,m,
												 2.4f,0.8f,m,
												 0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         2.4f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.4f,0.4f,0.4f,0.4f,m,
                         2.4f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         2.4f,0.8f,m,
                         0.8f,0.8f,0.8f,0.8f,m,
                         0.8f,0.4f,1.6f,0.4f,m,
                         0.8f,0.8f,0.8f,0.8f,m,                        
                         2.4f,0.8f,m,
                         0.8f,0.8f,0.8f,0.8f,m,
                         0.8f,0.4f,1.6f,0.4f,m,
                         0.8f,0.8f,0.8f,0.8f,m,
                         0.8f,0.8f,1.6f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         2.4f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         0.4f,0.8f,0.4f,0.8f,0.8f,m,
                         2.4f,0.8f,m

											};
			break;
		case 44: // 퐁당퐁당
			arr = new float[]{  0.4f,0.4f,0.4f,0.4f,m,
												 0.4f,0.4f,0.2f,0.2f,0.4f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.4f,0.2f,0.2f,0.4f,m,
                         0.8f,0.4f,0.4f,m,
                         0.8f,0.4f,0.4f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m,
                         0.6f,0.2f,0.4f,0.4f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.6f,0.2f,0.4f,0.4f,m,
                         1.2f,0.4f,m,
                         0.6f,0.2f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m,
                         0.4f,0.2f,0.2f,0.4f,0.4f,m,
                         1.2f,0.4f,m

						};
			break;
		case 45://학교종
			// Every group adds up to 3.2, as four times 0.8, 0.8+0.8+1.6, or 2.4+0.8.
			arr = new float[]{  0.8f,0.8f,0.8f,0.8f,m,
												 0.8f,0.8f,1.6f,m,
                         0.8f,0.8f,0.8f,0.8f,m,
                         2.4f,0.8f,m,
                         0.8f,0.8f,0.8f,0.8f,m,
                         0.8f,0.8f,1.6f,m,
                         0.8f,0.8f,0.8f,0.8f,m,
                         2.4f,0.8f,m
			
							};
			break;
		case 46:// 할미꽃
			arr = new float[]{  0.6f,0.2f,0.4f,0.4f,m,
												 0.4f,0.4f,0.8f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.2f,0.2f,0.8f,m,
                         0.6f,0.2f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m,

                         0.6f,0.2f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.2f,0.2f,0.8f,m,
                         0.6f,0.2f,0.4f,0.4f,m,
                         0.4f,0.4f,0.8f,m

						};
			break;
		case 47://햇볕은 쨍쨍
			// Every group adds up to 1.6, as 0.6+0.2+0.8, 0.8+0.8, four times 0.4, or
			// 0.6+0.2+0.4+0.4.
			arr = new float[]{  0.6f,0.2f,0.8f,m,
												 0.8f,0.8f,m,
 												 0.4f,0.4f,0.4f,0.4f,m,
 												 0.8f,0.8f,m,
 												 0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.4f,0.4f,0.4f,m,
                         0.4f,0.4f,0.4f,0.4f,m, 
                         0.4f,0.4f,0.4f,0.4f,m,
 												 0.4f,0.4f,0.4f,0.4f,m,
 												 0.4f,0.4f,0.4f,0.4f,m,
 												 0.6f,0.2f,0.4f,0.4f,m,
 												 0.8f,0.8f,m

		};
		break;
		case 48: // 흰구름
			arr = new float[]{  0.8f,0.4f,0.4f,0.8f,0.8f,m,
												 0.8f,0.4f,0.4f,0.8f,0.8f,m,
                         0.8f,0.4f,0.4f,0.8f,0.4f,0.4f,m,
                         0.8f,0.4f,0.4f,1.6f,m,
                         0.8f,0.4f,0.4f,0.8f,0.8f,m,
                         0.8f,0.4f,0.4f,0.8f,0.8f,m,
                         0.8f,0.8f,0.4f,0.4f,0.4f,0.4f,m,
                         0.8f,0.8f,1.6f,m

						};
			break;

		default:
			// Twelve values with no m among them: one 0.8f, then eleven 0.4f, adding up to 5.2.
			// The int default holds only E, so for an unknown number the two lookups return
			// lengths 1 and 12. The trailing comma before the brace is legal C# and adds no
			// element.
			arr = new float[]{ 0.8f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,0.4f,};
			break;

		} // end switch	
	} // end OpenMusic_FlowTime
	
	
	
	// 곡 제목 출력
  public string  OpenMusic_SongTitle(int MusicNo){
    // Returns a string literal for 0 to 48, so each call hands back the same interned string and
    // allocates nothing. Titles 24 to 48 are written in Hangul, not Latin letters.
    switch(MusicNo){
        case 0: return "ABC";
      case 1: return "Baa Baa Black sheep";
		case 2: return "Baby bye";
		case 3: return "Deep and wide";
		case 4: return "Follow me";
		case 5: return "Hickory dickory dock";
		case 6: return "Humpty dumpty";
		case 7: return "I'm a nut";
		case 8: return "Jingle bells";
		case 9: return "London bridge";
		case 10: return "Los pollitos";
		case 11: return "Mary had a little lamb";
		case 12: return "Omotsio Tsukimasho";
		case 13: return "Pease porridge hot";
		case 14: return "Row, row, row your boat";
		case 15: return "Rub a dub dub";
		case 16: return "San sereni";
		case 17: return "Sorida";
		case 18: return "Ten in a bed";
		case 19: return "The first noel";
		case 20: return "The wind tells me";
		case 21: return "This little pig went to market";
		case 22: return "This old man";
		case 23: return "Twinkle, Twinkle, Little star";
		case 24: return "갈매기";
		case 25: return "개구리";
		case 26: return "겨울밤";
		case 27: return "고사리 끊자";
		case 28: return "곰 세마리";
		case 29: return "나는 나는 자라서";
		case 30: return "나비야";
		case 31: return "달맞이";
		case 32: return "돌다리";
		case 33: return "똑같아요";
		case 34: return "뱅글뱅글";
		case 35: return "봄바람";
		case 36: return "비행기";
		case 37: return "뻐꾸기";
		case 38: return "사과같은 내 얼굴";
		case 39: return "산중호걸";
		case 40: return "소금쟁이";
		case 41: return "싹싹 닦아라";
		case 42: return "줄넘기";
		case 43: return "창 밖을 보라";
		case 44: return "퐁당퐁당";
		case 45: return "학교종";
		case 46: return "할미꽃";
		case 47: return "햇볕은 쨍쨍";
		case 48: return "흰구름";
		
		// Any other number, negative or from 49 up, gives null rather than an empty string. A
		// caller that shows or measures the title has to check for null first.
		default : return null;
	}
}
	

	/// <summary>
	/// Returns the flag, not ABaseObj's own playing state. The two can disagree after a clip ends
	/// or when the source is played or stopped by other code.
	/// </summary>
	public bool IsBaseMusicPlaying(){ return IsBasePlaying; }
	public void PlayBaseMusic(){
		// Runs before the flag update, so if ABaseObj is unassigned the call throws and
		// IsBasePlaying keeps its previous value.
		ABaseObj.Play();
		IsBasePlaying=true;
	}
	public void StopBaseMusic(){
		// As in PlayBaseMusic, the source is stopped first, so a throw here leaves the flag
		// unchanged.
		ABaseObj.Stop();
		// The only place the flag becomes false. After it, IsBaseMusicPlaying returns false until
		// PlayBaseMusic completes again.
		IsBasePlaying=false;
	}

	
}

/*
 * Builds a scrolling score of sprites under Rolling from the GameManager's key and duration
 * arrays, then slides Rolling to bring a chosen note into place. Initialize must run first, with
 * MC already set, because GoingStep reads the notes array it fills. Each sprite's x is the running
 * sum of earlier durations, and its y and sprite set depend on the key value.
 */
using UnityEngine;
using System.Collections;

public class NoteManager : MonoBehaviour {

    const float SecX = 280f;
    const float NoteSpaceY = 15.5f;
    const float NoteStartY = -51.5f;

    public string[] noteSprite;
    public string[] noturnSprite;
    public string[] restSprite;

    public GameObject PrefabNote;
    public GameObject[] notes;

    GameManager GM;
    public Transform Rolling;

    public MusicClass MC;

    public void Initialize(GameManager gm, int length)
    {
        GM = gm;
        notes = new GameObject[length];

        float PosX = 0f;
        for(int i=0; i<notes.Length;i++)
        {
            // Stops at the first key equal to MC.E, so the remaining slots stay null; GoingStep
            // checks for that.
            if (GM.MusicKeys[i] == MC.E) break;
            notes[i] = Instantiate(PrefabNote) as GameObject;
            notes[i].transform.parent = this.Rolling;
            // MC.S takes a restSprite entry, MC.M takes noteSprite[8] with a fixed size, and keys
            // below 6 sit on the staff at NoteStartY plus 15.5 per step (key 2 gives -51.5 + 31 =
            // -20.5). Any other key uses noturnSprite and is moved down a further 90.
            if (GM.MusicKeys[i] == MC.S)
            {
                notes[i].GetComponent<UISprite>().spriteName = restSprite[FindingNote(GM.MusicKeysTime[i])];
                notes[i].transform.localPosition = new Vector2(PosX, 5f);
                notes[i].transform.localScale = new Vector3(notes[i].GetComponent<UISprite>().GetAtlasSprite().inner.width, notes[i].GetComponent<UISprite>().GetAtlasSprite().inner.height, 1f);
            }
            else if (GM.MusicKeys[i] == MC.M)
            {
                notes[i].GetComponent<UISprite>().spriteName = noteSprite[8];
                notes[i].transform.localPosition = new Vector2(PosX, -5f);
                notes[i].transform.localScale = new Vector3(20f, 122f, 1f);
            }
            else if (GM.MusicKeys[i] < 6)
            {
                notes[i].GetComponent<UISprite>().spriteName = noteSprite[FindingNote(GM.MusicKeysTime[i])];
                notes[i].transform.localPosition = new Vector2(PosX, NoteStartY + NoteSpaceY * GM.MusicKeys[i]);
                notes[i].transform.localScale = new Vector3(notes[i].GetComponent<UISprite>().GetAtlasSprite().inner.width, notes[i].GetComponent<UISprite>().GetAtlasSprite().inner.height, 1f);

                // Key 0 also gets an extra line sprite that is not stored in notes. It sits 23
                // left of the note when the duration is under 0.8, and 5 left otherwise.
                if (GM.MusicKeys[i] == 0)
                {
                    GameObject LedgerLine = Instantiate(PrefabNote) as GameObject;
                    LedgerLine.transform.parent = this.Rolling;
                    LedgerLine.GetComponent<UISprite>().spriteName = noteSprite[9];
                    if (GM.MusicKeysTime[i] * 10f < 8f)
                    {
                        LedgerLine.transform.localPosition = new Vector2(PosX - 23f, NoteStartY + NoteSpaceY * GM.MusicKeys[i] + 3.5f);
                    }
                    else
                    {
                        LedgerLine.transform.localPosition = new Vector2(PosX - 5f, NoteStartY + NoteSpaceY * GM.MusicKeys[i] + 3.5f);
                    }
                    LedgerLine.transform.localScale = new Vector3(68f, 13f, 1f);
                }
            }
            else
            {
                notes[i].GetComponent<UISprite>().spriteName = noturnSprite[FindingNote(GM.MusicKeysTime[i])];
                notes[i].transform.localPosition = new Vector2(PosX, NoteStartY + NoteSpaceY * GM.MusicKeys[i] - 90);
                notes[i].transform.localScale = new Vector3(notes[i].GetComponent<UISprite>().GetAtlasSprite().inner.width, notes[i].GetComponent<UISprite>().GetAtlasSprite().inner.height, 1f);
            }

            // A zero duration advances x by a fixed 140; any other duration is scaled by SecX, so
            // 0.4 moves it 112.
            PosX += (GM.MusicKeysTime[i] == 0f) ? 140f : GM.MusicKeysTime[i] * SecX;
                
        }
    }

    public void GoingStep(int index)
    {
        // Incremented so the scroll targets the note after the one passed in.
        index++;

        if (index < notes.Length && notes[index] != null)
        {
            // Stops any scroll still running, so only one coroutine moves Rolling at a time.
            StopCoroutine("MoveRolling");
            // Moving Rolling by the note's negative x places that note 30 units right of Rolling's
            // parent origin.
            float Target = -notes[index].transform.localPosition.x + 30f;
            StartCoroutine("MoveRolling", Target);
        }
    }

    IEnumerator MoveRolling(float TargetX)
    {
        float timer = 0f;
        float CurX = Rolling.transform.localPosition.x;
        while (true)
        {
            // At 2.2 per second, timer reaches 1 after about 0.45 seconds.
            timer += 2.2f * Time.deltaTime;
            Rolling.localPosition = new Vector2(Mathf.Lerp(CurX, TargetX, timer), Rolling.localPosition.y);

            if (timer >= 1f)
            {
                StopCoroutine("MoveRolling");
            }

            yield return null;
        }
    }

    int FindingNote(float ps)
    {
        // Uses the duration times ten, truncated, to pick a sprite index: 0.2 gives 7 and 3.2
        // gives 0. Unlisted values fall back to 7.
        switch ((int)(ps * 10))
        {
            case 2:
                return 7;

            case 4:
                return 6;

            case 6:
                return 5;

            case 8:
                return 4;

            case 12:
                return 3;

            case 16:
                return 2;

            case 24:
                return 1;

            case 32:
                return 0;

            default:
                return 7;
        }
    }

}

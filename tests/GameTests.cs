/*
 * Drives scene 1 through PlayerTest's Run commands (touch, lift, wait, click) and checks the
 * result by finding objects by path. A key counts as prompted when its Game/<key>/Name object
 * exists, and an animal counts as raised when its local y is 3. GameManager's MusicKeys steers the
 * helpers: values under 10 are keys, 10 a rest, 98 a bar line and 99 the end, as the sprite test
 * reads them. Cur_index is the entry now awaited, and PlayNext presses it and waits for the next
 * key's prompt.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Scene 1, the game: G1..G10, MusicClass, and the rules they rest on.</summary>
public class GameTests : PlayerTest
{
	/// <summary>
	/// Looks through Animal_1..Animal_8 for one whose MyKey is key and whose local y is exactly 3,
	/// so an animal still sliding counts as down.
	/// </summary>
	static bool AnimalUp(int key)
	{
		return Enumerable.Range(1, 8).Select(a => Obj("Animal_" + a)).Any(a => a.GetComponent<AnimalComponent>().MyKey == key && a.transform.localPosition.y == 3f);
	}

	static bool Prompted(int key) { return Shown("Game/" + key + "/Name"); }

	/// <summary>Touches the prompted key, lifts, and waits for the next prompt or the end.</summary>
	string PlayNext()
	{
		// Presses the entry at Cur_index, which callers expect to be a prompted key under 10.
		string said = Run("touch 0 Game/" + Game.MusicKeys[Game.Cur_index], "wait 0.1", "lift 0");
		// Then waits in 0.1 s steps, at most 60 (6 s), until the end particle shows or the new
		// entry at Cur_index is a key with its prompt up; a rest or bar line (10 or more) keeps
		// the loop waiting.
		for (int i = 0; i < 60 && !Shown("EndParticle") && !(Game.MusicKeys[Game.Cur_index] < 10 && Prompted(Game.MusicKeys[Game.Cur_index])); i++)
			said += Run("wait 0.1");
		return said;
	}

	[Fact]
	public void G1_SongStartsWithSavedInstrumentTitleScoreAndFirstPrompt()
	{
		// PLAYERPREFS_FILE is this test's own temporary file, so writing it before Player.Start
		// makes instrument 2 the saved choice.
		File.WriteAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"), "InstrumentNumber=2\n");
		Player.Start(0);
		// s03 on page 0 is song index 3, whose title starts with 4.
		string said = Run("click Title/Play", "wait 1", "click Pages/List0/s03");
		Assert.Contains("sound: Music plays base", said);
		for (int k = 0; k < 10; k++) Assert.Equal("key" + k + "_inst2", Obj("Game/" + k).GetComponent<AudioSource>().clip.name);
		Assert.Equal("button1", Obj("InstrumentParent/2").GetComponent<UISprite>().spriteName);
		Assert.Equal("4. Deep and wide", Obj("SongTitle").GetComponent<UILabel>().text);
		Transform rolling = Obj("Notes/Rolling").transform;
		// By the sprite test's rule (one sprite per non-end entry, plus one per key 0), Length - 1
		// means song 3 has a single end entry and no key 0.
		Assert.Equal(Game.MusicKeys.Length - 1, rolling.GetComponentsInChildren<UISprite>().Length);
		Assert.Equal("note3", rolling.GetChild(0).GetComponent<UISprite>().spriteName);
		// The second note sits 336 along from the first.
		Assert.Equal(336f, rolling.GetChild(1).localPosition.x, 3);
		// The first prompt is not up at once but is within a further 0.25 s.
		Assert.False(Prompted(4));
		Run("wait 0.25");
		Assert.True(Prompted(4));
	}

	[Fact]
	public void G2_TouchingThePromptedKeySoundsRaisesAnAnimalAndMovesOn()
	{
		StartSong(3);
		string said = Run("touch 0 Game/4", "wait 0.3");
		AssertAt("Game/4", "Fingers/F0");
		Assert.Contains("sound: Game/4 plays key4_inst0", said);
		Assert.True(Shown("Game/4/Press"));
		Assert.StartsWith("press", Sprite("Game/4/Press"));
		Assert.True(AnimalUp(4));
		// The right key moves Cur_index from 0 to 1 while it is still held, and the prompt passes
		// to key 2.
		Assert.Equal(1, Game.Cur_index);
		Assert.True(Prompted(2));
		Assert.False(Prompted(4));
		Run("lift 0", "wait 0.6");
		Assert.False(AnimalUp(4));
		Assert.False(Shown("Game/4/Press"));
		// (9, 0, 0) is where a lifted finger rests, as G7 and G10 also expect.
		Assert.Equal(new Vector3(9, 0, 0), Pos("Fingers/F0"));
		// Written as -336 + 30, that is -306: one note spacing of 336 past x 30.
		Assert.Equal(-336f + 30f, Pos("Notes/Rolling").x, 3);
	}

	[Fact]
	public void WrongKeyOnlySoundsAndFades_RightKeyMovesThePrompt()
	{
		StartSong(3);
		string said = Run("touch 0 Game/9", "wait 0.2", "lift 0", "wait 0.6");
		Assert.Contains("sound: Game/9 plays key9_inst0", said);
		// A wrong key sounds, then fades to exactly 0 within 0.6 s, while Cur_index and the prompt
		// on 4 stay.
		Assert.Equal(0f, Obj("Game/9").GetComponent<AudioSource>().volume);
		Assert.Equal(0, Game.Cur_index);
		Assert.True(Prompted(4));
		Run("touch 0 Game/4", "wait 0.3", "lift 0");
		Assert.Equal(1, Game.Cur_index);
	}

	[Fact]
	public void RestsAndBarLinesWaitTheirOwnLength()
	{
		StartSong(5);
		// Five PlayNext calls bring song 5 to key 6, and 0.27 s after pressing it the prompt on 7
		// is up.
		for (int i = 0; i < 5; i++) PlayNext();
		Run("touch 0 Game/6", "wait 0.27", "lift 0");
		Assert.True(Prompted(7));
		Run("touch 0 Game/7", "wait 0.9", "lift 0");
		// A rest or bar line follows 7: even after a 0.9 s hold the prompt on 2 is still not up,
		// and it appears within 0.25 s more.
		Assert.False(Prompted(2));
		Run("wait 0.25");
		Assert.True(Prompted(2));
	}

	[Fact]
	public void G3_AfterTheLastNoteTheSongEnds()
	{
		StartSong(3);
		string said = "";
		// At most 60 notes; the loop stops once the end particle shows.
		for (int i = 0; i < 60 && !Shown("EndParticle"); i++) said += PlayNext();
		said += Run("wait 2");
		Assert.Contains("sound: Game plays end", said);
		Assert.Equal(-1f, Pos("EndStemp").y, 3);
		Assert.StartsWith("stamp", Sprite("EndStemp"));
		for (int a = 1; a <= 8; a++)
		{
			Assert.True(AnimalUp(a));
			// Animal_a ends on sprite swap(a - 1), e.g. Animal_1 on swap0.
			Assert.Equal("swap" + (a - 1), Sprite("Animal_" + a));
		}
		// The notes bar stands at 275, the place G8 reaches by toggling it.
		Assert.Equal(275f, Pos("NotesBar").y);
		Run("touch 0 Game/0", "wait 0.5");
		Assert.False(AnimalUp(0));
	}

	[Fact]
	public void G4_AutoPlayPlaysTheSongThroughTheKeys_OffGoesBackToPrompting()
	{
		StartSong(3);
		// Auto play on for 2 s, then off; 1.5 s later the game prompts again at the entry where it
		// stopped.
		Run("click BtnBase", "wait 2", "click BtnBase", "wait 1.5");
		Assert.False(Game.IsAutoMusic);
		Assert.Equal("button_sound1", Obj("BtnBase").GetComponent<UISprite>().spriteName);
		Assert.True(Prompted(Game.MusicKeys[Game.Cur_index]));
		int from = Game.Cur_index;
		string said = Run("click BtnBase", "wait 30");
		Assert.Equal("button_sound", Obj("BtnBase").GetComponent<UISprite>().spriteName);
		// The regex takes one digit, so only keys 0..9 count.
		int[] played = Regex.Matches(said, @"sound: Game/(\d) plays").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
		// The auto run must sound exactly the keys from the stop point on, in order and each once,
		// passing over rests and bar lines.
		Assert.Equal(Game.MusicKeys.Skip(from).Where(k => k < 10).ToArray(), played);
		Assert.Contains("sound: Game plays end", said);
		Assert.True(Pos("Notes/Rolling").x < -5000);
	}

	[Fact]
	public void G4_SwitchingAutoPlayLeavesOneChainOfNotes()
	{
		StartSong(5);
		// Off on note 7, which a rest follows: a prompt pressed at once still waits out the rest.
		Run("click BtnBase", "wait 3.3", "click BtnBase");
		// Polls in 0.05 s steps, at most ten, for the prompt on 7.
		for (int i = 0; i < 10 && !Prompted(7); i++) Run("wait 0.05");
		Run("touch 0 Game/7", "wait 0.1", "lift 0", "wait 0.5");
		Assert.False(Prompted(2));
		// On right after a right press before a rest: no manual prompt runs beside auto play.
		while (Game.Cur_index < 18) PlayNext();
		// Key 7 is taken as the right press for index 18, so after auto play starts, the keys from
		// index 19 must sound exactly once each.
		Run("touch 0 Game/7", "wait 0.05", "lift 0");
		string said = Run("click BtnBase", "wait 20");
		int[] played = Regex.Matches(said, @"sound: Game/(\d) plays").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
		Assert.Equal(Game.MusicKeys.Skip(19).Where(k => k < 10).ToArray(), played);
	}

	[Fact]
	public void G5_FreePlayDropsSongButtonsAndAnyKeyPlays()
	{
		Player.Start(0);
		Run("click Title/FreePlay", "wait 0.1");
		// Free play hides the auto-play and notes-bar buttons and the notes bar itself.
		Assert.False(Shown("BtnBase"));
		Assert.False(Shown("BtnNoteVisible"));
		Assert.False(Shown("NotesBar"));
		string said = Run("touch 0 Game/6", "wait 0.3");
		Assert.Contains("sound: Game/6 plays key6_inst0", said);
		Assert.True(AnimalUp(6));
		// In free play the touched key's name object shows, which Prompted reads as a prompt; it
		// and the animal go within 0.5 s of the lift.
		Assert.True(Prompted(6));
		Run("lift 0", "wait 0.5");
		Assert.False(Prompted(6));
		Assert.False(AnimalUp(6));
	}

	[Fact]
	public void G6_InstrumentButtonSwitchesClips_OutOfRangeChangesNothing()
	{
		StartSong(3);
		Run("click InstrumentParent/5");
		// Clicking button 5 switches all ten clips, marks button 5 as button1 and sets button 0
		// back to button0.
		for (int k = 0; k < 10; k++) Assert.Equal("key" + k + "_inst5", Obj("Game/" + k).GetComponent<AudioSource>().clip.name);
		Assert.Equal("button1", Obj("InstrumentParent/5").GetComponent<UISprite>().spriteName);
		Assert.Equal("button0", Obj("InstrumentParent/0").GetComponent<UISprite>().spriteName);

		// A button named 12, added by hand and aimed at Game's ChangeInstrument, passes a number
		// past the range: the error is logged with its text as spelled, and clips and the marked
		// button stay at 5.
		GameObject wrong = new GameObject("12");
		wrong.transform.parent = Obj("InstrumentParent").transform;
		GUIButton b = wrong.AddComponent<GUIButton>();
		b.FuncTarget = Obj("Game");
		b.FuncName = "ChangeInstrument";
		Assert.Contains("error: Exeption Error in ChangeInstrument.", Run("click InstrumentParent/12"));
		Assert.Equal("key3_inst5", Obj("Game/3").GetComponent<AudioSource>().clip.name);
		Assert.Equal("button1", Obj("InstrumentParent/5").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void G7_MenuSlidesWithSounds_WhileOpenHighTouchesAreIgnored()
	{
		StartSong(3);
		Assert.Contains("sound: Game plays menu_open", Run("click Menu", "wait 1.5"));
		Assert.Equal(-980f, Pos("HideMenu").x);
		// While the menu is open at x -980, a touch on Menu leaves finger 0 at rest.
		Run("touch 0 Menu", "wait 0.2");
		Assert.Equal(new Vector3(9, 0, 0), Pos("Fingers/F0"));
		Run("touch 0 Game/4", "wait 0.2", "lift 0", "wait 0.1");
		Assert.Contains("sound: Game plays menu_close", Run("click Menu", "wait 1.5"));
		Assert.Equal(0f, Pos("HideMenu").x);
		Run("touch 0 Menu", "wait 0.2");
		// Once the menu is closed, the same touch moves finger 0 onto Menu.
		AssertAt("Menu", "Fingers/F0");
	}

	[Fact]
	public void G8_NotesBarSlidesUpAndBack()
	{
		StartSong(3);
		// The bar toggles between y -25 and 275 within 1.5 s, and its button's sprite carries a
		// trailing 1 while the bar is at 275.
		Run("click BtnNoteVisible", "wait 1.5");
		Assert.Equal(275f, Pos("NotesBar").y);
		Assert.Equal("button_pianoonoff1", Obj("BtnNoteVisible").GetComponent<UISprite>().spriteName);
		Run("click BtnNoteVisible", "wait 1.5");
		Assert.Equal(-25f, Pos("NotesBar").y);
		Assert.Equal("button_pianoonoff", Obj("BtnNoteVisible").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void G9_MainSavesTheInstrumentForTheNextStart_RepeatReloadsTheSong()
	{
		StartSong(3);
		Assert.Contains("scene 1 loaded", Run("click HideMenu/Repeat"));
		Assert.Equal("4. Deep and wide", Obj("SongTitle").GetComponent<UILabel>().text);
		// Picking instrument 7, then Main, loads scene 0 with the picker at y 0, its open place in
		// T2; the next start uses instrument 7.
		Assert.Contains("scene 0 loaded", Run("click InstrumentParent/7", "click HideMenu/Main", "wait 1"));
		Assert.Equal(0f, Pos("StageObj").y);
		StartSong(3);
		Assert.Equal("key0_inst7", Obj("Game/0").GetComponent<AudioSource>().clip.name);

		Player.Start(0);
		Run("click Title/FreePlay", "wait 0.1");
		// In free play Repeat reloads nothing, and Main leaves the picker closed at y 8.
		Assert.DoesNotContain("scene 1 loaded", Run("click HideMenu/Repeat", "wait 0.1"));
		Run("click HideMenu/Main", "wait 1");
		Assert.Equal(8f, Pos("StageObj").y);
	}

	[Fact]
	public void G10_EachTouchMovesItsOwnFinger_ALiftedOneRests()
	{
		Player.Start(0);
		// Two touches, ids 0 and 1, each move the finger with their own id.
		Run("click Title/FreePlay", "touch 0 Game/1", "touch 1 Game/8", "wait 0.1");
		AssertAt("Game/1", "Fingers/F0");
		AssertAt("Game/8", "Fingers/F1");
		Run("lift 0", "wait 0.1");
		Assert.Equal(new Vector3(9, 0, 0), Pos("Fingers/F0"));
		AssertAt("Game/8", "Fingers/F1");
	}

	[Fact]
	public void NoteSpriteFollowsLength_KeysFromSixUseLowerSprites_RestsAndBarsTheirOwn()
	{
		StartSong(5);
		// A length's index in this list is its sprite suffix: 1.6 * 10 + 0.01 gives 16, index 2,
		// so note2; a length not in the list gives -1.
		string[] byLength = { "32", "24", "16", "12", "8", "6", "4", "2" };
		GameManager gm = Game;
		for (int i = 0; gm.MusicKeys[i] != 99; i++)
		{
			int key = gm.MusicKeys[i];
			string length = Array.IndexOf(byLength, ((int)(gm.MusicKeysTime[i] * 10 + 0.01f)).ToString()).ToString();
			Transform note = gm.NoteMng.notes[i].transform;
			// Rests (10) use restN, bar lines (98) bar, keys 0..5 noteN and keys 6..9 noteDownN.
			string expected = key == 10 ? "rest" + length : key == 98 ? "bar" : key < 6 ? "note" + length : "noteDown" + length;
			Assert.Equal(expected, note.GetComponent<UISprite>().spriteName);
			// Height rises 15.5 per key from -51.5, and keys 6..9 sit 90 lower: key 3 is at -5,
			// key 6 at -48.5.
			if (key < 6) Assert.Equal(-51.5f + 15.5f * key, note.localPosition.y, 3);
			else if (key < 10) Assert.Equal(-51.5f + 15.5f * key - 90, note.localPosition.y, 3);
		}
		// Each non-end entry has a sprite, and each key 0 adds one more.
		Assert.Equal(gm.MusicKeys.Count(k => k != 99) + gm.MusicKeys.Count(k => k == 0), Obj("Notes/Rolling").transform.GetComponentsInChildren<UISprite>().Length);
	}

	[Fact]
	public void UITiledSprite_TheStaffReportsTiled()
	{
		StartSong(0);
		Assert.Equal(UISlicedSprite.Type.Tiled, Obj("NotesBar/Staff").GetComponent<UISlicedSprite>().type);
	}

	[Fact]
	public void MusicClass_SongsGiveNotesLengthsAndTitles_OtherNumbersOnlyTheEnd()
	{
		StartSong(0);
		MusicClass mc = Obj("Music").GetComponent<MusicClass>();
		int[] notes;
		float[] lengths;
		for (int s = 0; s < 49; s++)
		{
			mc.OpenMusic(s, out notes);
			mc.OpenMusic_FlowTime(s, out lengths);
			Assert.NotNull(mc.OpenMusic_SongTitle(s));
			Assert.Equal(mc.E, notes.Last());
			// Notes without the end are split at mc.M: notes a,b,M,c,E give groups of 2 and 1.
			int[] noteGroups = string.Join(",", notes.Take(notes.Length - 1)).Split(new[] { "," + mc.M }, StringSplitOptions.None).Select(g => g.Trim(',').Split(',').Length).ToArray();
			// Lengths become m or x and are split at mc.m the same way, so the group sizes can be
			// compared one by one.
			int[] lengthGroups = string.Join(",", lengths.Select(l => l == mc.m ? "m" : "x")).Split(new[] { ",m" }, StringSplitOptions.None).Select(g => g.Trim(',').Split(',').Length).ToArray();
			Assert.True(noteGroups.Length <= lengthGroups.Length, "song " + s);
			// All note groups but the last must match their length group in size.
			Assert.Equal(lengthGroups.Take(noteGroups.Length - 1), noteGroups.Take(noteGroups.Length - 1));
		}
		foreach (int other in new[] { 49, 999 })
		{
			mc.OpenMusic(other, out notes);
			mc.OpenMusic_FlowTime(other, out lengths);
			// Any other song number gives only the end marker, twelve nonzero lengths and no
			// title.
			Assert.Equal(new[] { mc.E }, notes);
			Assert.Equal(12, lengths.Length);
			Assert.DoesNotContain(0f, lengths);
			Assert.Null(mc.OpenMusic_SongTitle(other));
		}
	}
}

// The host's part: scene 2, the music player, built from src/'s SongManager with placeholder clips.
using UnityEngine;
using static Build;

static class MusicScene
{
	public static void Build()
	{
		MainCamera();

		GameObject root = Obj("MusicPlayer");
		root.AddComponent<AudioSource>();
		SongManager songs = root.AddComponent<SongManager>();
		songs.MyClip = new[] { new AudioClip("song0", 2), new AudioClip("song1", 3), new AudioClip("song2", 1.5f) };
		for (int i = 0; i < songs.MyClip.Length; i++)
			Button(i.ToString(), root.transform, root, "ChangeSong", -3 + i * 2, 1);
		Button("Loop", root.transform, root, "SelectLoop", -2, -1);
		Button("Shuffle", root.transform, root, "SelectShuffle", 0, -1);
		Button("Title", root.transform, root, "OnTitle", 2, -1);
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays music and sounds by clip name. Music is remembered, so the Music button can stop and
/// resume it and the menu opening again starts no second copy.
/// </summary>
public class AudioControl
{
	public static bool soundEnable = true;
	public static bool musicEnable = true;
	static Dictionary<string, AudioSource> musics = new Dictionary<string, AudioSource>();

	public static void DPlayMusicInstance(string name, bool loop, bool dontDestroy, float volume)
	{
		if (musics.ContainsKey(name))
		{
			return;
		}
		musics[name] = NewSource(name, loop, dontDestroy, volume, 1f);
		if (musicEnable)
		{
			musics[name].Play();
		}
	}

	public static void DPlaySoundInstance(string name, bool loop, bool dontDestroy, float volume, float pitch)
	{
		if (soundEnable)
		{
			NewSource(name, loop, dontDestroy, volume, pitch).Play();
		}
	}

	public static void StopAllMusic()
	{
		foreach (AudioSource music in musics.Values)
		{
			music.Stop();
		}
	}

	public static void ResumeAllMusic()
	{
		foreach (AudioSource music in musics.Values)
		{
			music.Play();
		}
	}

	static AudioSource NewSource(string name, bool loop, bool dontDestroy, float volume, float pitch)
	{
		GameObject go = new GameObject(name);
		if (dontDestroy)
		{
			Object.DontDestroyOnLoad(go);
		}
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = Resources.Load<AudioClip>(name);
		source.loop = loop;
		source.volume = volume;
		source.pitch = pitch;
		return source;
	}
}

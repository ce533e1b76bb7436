// The start: does the Unity player's part. It builds what the scenes hold, starts it, taps
// buttons and runs frames, then prints what a player would see.
// dotnet run --project example -- <platform> <width> <height> <step>...
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
	/// <summary>
	/// Arguments come in a fixed order: platform, screen width, screen height, then any number of
	/// steps. Enum.Parse needs an exact RuntimePlatform member name such as Android, and int.Parse
	/// throws on text that is not a whole number.
	/// </summary>
	public static void Main(string[] args)
	{
		Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[0]);
		Screen.width = int.Parse(args[1]);
		Screen.height = int.Parse(args[2]);
		for (int i = 3; i < args.Length; i++)
		{
			Step(args[i]);
		}
	}

	// menu, tiles, a button's name to tap it, or screenmessage=VALUE as sent from Android.
	public static void Step(string step)
	{
		Debug.Log("> " + step);
		if (step == "menu")
		{
			// LoadMenu builds the objects, and only then is Start sent, so MenuControll finds its
			// buttons and textures when it starts.
			LoadMenu().SendMessage("Start");
		}
		else if (step == "tiles")
		{
			LayTiles();
		}
		else if (step.StartsWith("screenmessage="))
		{
			// 14 is the length of "screenmessage=", so "screenmessage=true" passes just "true".
			GameObject.Find("Menu").SendMessage("screenmessage", step.Substring(14));
		}
		else
		{
			GameObject.Find(step).SendMessage("OnClick");
		}
		// 30 frames of 1/60 s move every running tween 0.5 s, so tweens no longer than that end at
		// their final scale before the state is printed.
		for (int frame = 0; frame < 30; frame++)
		{
			DOTween.ManualUpdate(1f / 60, 1f / 60);
		}
		GameObject menu = GameObject.Find("Menu");
		// There is no Menu before any menu step, for example when tiles runs first, and none after
		// a scene load has dropped it.
		if (menu != null)
		{
			MenuControll control = menu.GetComponent<MenuControll>();
			Debug.Log("music button " + control.musicBtn.GetComponent<UITexture>().mainTexture.name
				+ ", sound button " + control.soundBtn.GetComponent<UITexture>().mainTexture.name
				+ ", policy dialog scale " + menu.transform.Find("DailogPolicy").localScale);
		}
		Debug.Log("concaveScreenOffset " + MyClass.concaveScreenOffset);
	}

	// What the menu scene holds, before Start.
	public static GameObject LoadMenu()
	{
		// Loading the scene first drops objects left by earlier steps, so Find returns the new
		// Menu rather than a stale one.
		SceneManager.LoadScene("Menu");
		GameObject menu = new GameObject("Menu");
		Transform policy = new GameObject("DailogPolicy").transform;
		policy.parent = menu.transform;
		// The policy dialog starts at zero scale, and the tests expect it to grow to one unless
		// Policy_Flag is 1.
		policy.localScale = new Vector3();
		MenuControll control = menu.AddComponent<MenuControll>();
		// These are plain named objects, and MenuControll looks them up by name when it starts.
		new GameObject("StartButton");
		new GameObject("PolicyButton");
		control.musicBtn = Button("MusicButton");
		control.soundBtn = Button("SoundButton");
		control.musicTexture = new Texture { name = "musicTexture" };
		control.musicDisTexture = new Texture { name = "musicDisTexture" };
		control.soundTexture = new Texture { name = "soundTexture" };
		control.soundDisTexture = new Texture { name = "soundDisTexture" };
		return menu;
	}

	static UIButton Button(string name)
	{
		GameObject button = new GameObject(name);
		button.AddComponent<UITexture>();
		return button.AddComponent<UIButton>();
	}

	/// <summary>
	/// For a board size of 0 no tile is made, first stays null, and the call below throws.
	/// </summary>
	static void LayTiles()
	{
		PuzzleTile first = null, tile = null;
		for (int i = 0; i < MyClass.chessboardSize; i++)
		{
			for (int j = 0; j < MyClass.chessboardSize; j++)
			{
				GameObject go = new GameObject("Tile" + i + j);
				go.AddComponent<MeshRenderer>();
				go.AddComponent<BoxCollider>();
				tile = go.AddComponent<PuzzleTile>();
				// With size 3, SetTileCurrentIndex(1, 2) gives index 5, row 2 and column 1, as the
				// tests check.
				tile.SetTileCurrentIndex(i, j);
				tile.RecordTileRightPos(i, j);
				tile.RefreshTileCurrentPos();
				Debug.Log("tile " + tile.index + " row " + tile.rowIndex + " column " + tile.columnIndex
					+ " tray " + (Vector3)tile.CurrentPos + " right " + (Vector3)tile.RightPos);
				// first keeps the first tile made, while tile ends as the last one.
				first = first ?? tile;
			}
		}
		first.SetTileRightPos();
		tile.HideFlag = true;
		Debug.Log("snapped tile " + first.index + " at " + first.transform.position + ", hidden tile " + tile.index
			+ " renderer " + tile.GetComponent<MeshRenderer>().enabled + " collider " + tile.GetComponent<BoxCollider>().enabled);
	}
}

/*
 * Tests drive the game through Player.Step and the stub engine, then check the captured console
 * log, the scene's objects and PlayerPrefs. Engine and game state is static and outlives each
 * test, so the constructor resets what the tests depend on before every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the engine's statics run one at a time.
public class GameTests
{
	/// <summary>
	/// Gathers all Debug.Log output of one test, since Debug.Log writes to Console.
	/// </summary>
	StringWriter log = new StringWriter();

	// Each test starts as a fresh launch of the app would.
	public GameTests()
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		// AudioControl's music sources outlive each test, and playing a known name again does
		// nothing, so sources left by earlier tests are stopped here.
		AudioControl.StopAllMusic();
		// Reset so the Android test sees the ads started for the first time.
		MyClass.menuAdFlag = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Screen.width = 1920;
		// At height 1080 these tests expect a width of 2340 to give an offset of 0.3 and a width
		// of 1920 to give 0.
		Screen.height = 1080;
	}

	static string Texture(string button)
	{
		return GameObject.Find(button).GetComponent<UITexture>().mainTexture.name;
	}

	/// <summary>
	/// Finds the object that AudioControl named after the clip, so it throws if that clip was never
	/// played.
	/// </summary>
	static bool Playing(string clip)
	{
		return GameObject.Find(clip).GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void TileKeepsIndexRightPositionAndHides()
	{
		MyClass.chessboardSize = 3;
		GameObject go = new GameObject("tile");
		go.AddComponent<MeshRenderer>();
		go.AddComponent<BoxCollider>();
		PuzzleTile tile = go.AddComponent<PuzzleTile>();
		tile.SetTileCurrentIndex(1, 2);
		Assert.Equal(new[] { 5, 2, 1 }, new[] { tile.index, tile.rowIndex, tile.columnIndex });
		tile.RecordTileRightPos(1, 2);
		// Cleared first, so the check below shows that SetTileRightPos sets it.
		tile.completeFlag = false;
		tile.SetTileRightPos();
		Assert.Equal((Vector3)tile.RightPos, go.transform.position);
		Assert.True(tile.completeFlag);
		tile.HideFlag = true;
		Assert.False(go.GetComponent<MeshRenderer>().enabled || go.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void AudioPlaysOnlyWhatIsEnabledAndMusicOnce()
	{
		AudioControl.soundEnable = false;
		AudioControl.DPlaySoundInstance("beep", false, false, 1f, 1f);
		AudioControl.musicEnable = false;
		AudioControl.DPlayMusicInstance("tune", true, true, 1f);
		Assert.DoesNotContain("Play", log.ToString());
		// ResumeAllMusic plays every remembered source even while music is disabled, and the
		// second call returns early, so exactly one Play tune line is logged.
		AudioControl.ResumeAllMusic();
		AudioControl.DPlayMusicInstance("tune", true, true, 1f);
		Assert.True(Playing("tune"));
		Assert.Single(log.ToString().Split('\n'), line => line.StartsWith("Play tune"));
	}

	[Fact]
	public void MenuStartShowsSavedSettingsAndScreenOffset()
	{
		// Saved before the menu starts, so Start reads it.
		PlayerPrefs.SetInt("music_enable", 0);
		Screen.width = 2340;
		Player.Step("menu");
		Assert.Equal("musicDisTexture", Texture("MusicButton"));
		Assert.Equal("soundTexture", Texture("SoundButton"));
		Assert.False(Playing("mainbg"));
		Assert.Equal(1, PlayerPrefs.GetInt("Member_Flag", 0));
		Assert.Equal(0.3f, MyClass.concaveScreenOffset);
		Screen.width = 1920;
		Player.Step("menu");
		Assert.Equal(0f, MyClass.concaveScreenOffset);
	}

	[Fact]
	public void PolicyDialogGrowsUntilAgreed()
	{
		Player.Step("menu");
		Assert.Equal(Vector3.one, GameObject.Find("DailogPolicy").transform.localScale);
		PlayerPrefs.SetInt("Policy_Flag", 1);
		Player.Step("menu");
		// The new scene builds a fresh dialog at zero scale, which stays at zero once the policy
		// is agreed.
		Assert.Equal(new Vector3(), GameObject.Find("DailogPolicy").transform.localScale);
	}

	[Fact]
	public void MusicButtonTurnsMusicOffAndOn()
	{
		Player.Step("menu");
		Player.Step("MusicButton");
		Assert.Equal("musicDisTexture", Texture("MusicButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("music_enable", 1));
		Assert.False(Playing("mainbg"));
		Player.Step("MusicButton");
		Assert.Equal("musicTexture", Texture("MusicButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("music_enable", 0));
		Assert.True(Playing("mainbg"));
	}

	[Fact]
	public void SoundButtonSilencesClicks()
	{
		Player.Step("menu");
		Player.Step("SoundButton");
		Assert.Equal("soundDisTexture", Texture("SoundButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound_enable", 1));
		// Cleared so only the second tap's output is checked.
		log.GetStringBuilder().Clear();
		Player.Step("SoundButton");
		Assert.DoesNotContain("Play Click 1", log.ToString());
	}

	[Fact]
	public void PolicyButtonOpensUrlAndStartButtonLoadsLevel()
	{
		Player.Step("menu");
		Player.Step("PolicyButton");
		Assert.Contains("OpenURL https://www.policy-site.example/policy/", log.ToString());
		Player.Step("StartButton");
		Assert.Contains("LoadScene LevelMain", log.ToString());
	}

	[Fact]
	public void ScreenMessageSetsOffsetOnlyForExactTrue()
	{
		Player.Step("menu");
		// Only the exact text true sets the offset, and True resets it to 0.
		Player.Step("screenmessage=true");
		Assert.Equal(0.3f, MyClass.concaveScreenOffset);
		Player.Step("screenmessage=True");
		Assert.Equal(0f, MyClass.concaveScreenOffset);
	}

	[Fact]
	public void AndroidAdsStartOnce()
	{
		Application.platform = RuntimePlatform.Android;
		Player.Step("menu");
		// menuAdFlag outlives the second menu start, so ads are started only once.
		Player.Step("menu");
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("initAD"));
	}

	[Fact]
	public void MissingButtonOnlyLogs()
	{
		// The menu is built without Step so that a button can be renamed before Start looks it up.
		GameObject menu = Player.LoadMenu();
		GameObject.Find("StartButton").name = "gone";
		menu.SendMessage("Start");
		Assert.Contains("err button is null", log.ToString());
		Player.Step("MusicButton");
		Assert.Equal(0, PlayerPrefs.GetInt("music_enable", 1));
	}
}

/*
 * Runs the main menu. Awake loads the saved music and sound switches from PlayerPrefs into
 * AudioControl's static flags, and Start then uses those flags to pick each button's texture, so
 * Awake has to run first. Start also makes a one-time Android call guarded by MyClass.menuAdFlag
 * and starts the background music. It shows the policy dialog when MyClass.qudao is 3 and no
 * agreement is stored, and sets MyClass.concaveScreenOffset from the screen's aspect ratio. Click
 * handlers are wired by finding scene objects by name; the music and sound handlers flip the
 * static flags, swap the textures and write the new values back to PlayerPrefs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuControll : MonoBehaviour
{
    public UIButton musicBtn;
    public UIButton soundBtn;
    public Texture musicTexture;
    public Texture musicDisTexture;
    public Texture soundTexture;
    public Texture soundDisTexture;
    /// <summary>
    /// Looked up in Start among this object's direct children; it is shown only by tweening its
    /// scale up to one.
    /// </summary>
    Transform dailogPolicy;

    private void Awake()
    {
        // A missing key defaults to 1, so both switches start enabled on first launch; any stored
        // value other than 1 reads as disabled.
        AudioControl.soundEnable = PlayerPrefs.GetInt("sound_enable", 1) == 1;
        AudioControl.musicEnable = PlayerPrefs.GetInt("music_enable", 1) == 1;
    }

    // Use this for initialization
    void Start()
    {
       
        // menuAdFlag is static and is not reset here, so returning to this scene later skips the
        // Android call for the rest of the process.
        if (Application.platform == RuntimePlatform.Android && !MyClass.menuAdFlag)
        {
            MyClass.menuAdFlag = true;
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            //调广告
            jo.Call("initAD", new object[]{ "111" });
        }
        AudioControl.DPlayMusicInstance("mainbg", true, true, 1f);
        PlayerPrefs.SetInt("Member_Flag", 1);
        MyClass.memberFlag = true;

        dailogPolicy = transform.Find("DailogPolicy");
        if (MyClass.qudao == 3)
        {
            // Convert.ToBoolean maps 0 to false and any nonzero value to true; with no key stored,
            // the default 0 leaves the dialog to be shown.
            MyClass.policyAgreeFlag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Policy_Flag", 0));
            if (!MyClass.policyAgreeFlag)
            {
                // Tweens from the dialog's current scale up to one over half a second, with an
                // overshoot ease.
                dailogPolicy.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBack);
            }
        }
        // Width over height at or above 2 selects the 0.3 offset: 2340x1080 gives about 2.17 and
        // gets 0.3, while 1920x1080 gives about 1.78 and gets 0.
        if (Screen.width * 1.0f / Screen.height >= 2.0f)
        {
            MyClass.concaveScreenOffset = 0.3f;
        } else
        {
            MyClass.concaveScreenOffset = 0f;
        }

        if (AudioControl.musicEnable)
        {
            musicBtn.GetComponent<UITexture>().mainTexture = musicTexture;
        }
        else
        {
            musicBtn.GetComponent<UITexture>().mainTexture = musicDisTexture;
        }

        if (AudioControl.soundEnable)
        {
            soundBtn.GetComponent<UITexture>().mainTexture = soundTexture;
        }
        else
        {
            soundBtn.GetComponent<UITexture>().mainTexture = soundDisTexture;
        }

        // Each handler is bound by its global object name; a missing object only logs a message
        // and leaves that button without a handler.
        GameObject button = GameObject.Find("StartButton");
        if (button != null)
        {
            UIEventListener.Get(button).onClick = PlayButtonClick;
        }
        else
        {
            Debug.Log("err button is null");
        }

        GameObject musicButton = GameObject.Find("MusicButton");
        if (musicButton != null)
        {

            UIEventListener.Get(musicButton).onClick = MusicButtonClick;
        }
        else
        {
            Debug.Log("err button is null");
        }

        GameObject soundButton = GameObject.Find("SoundButton");
        if (soundButton != null)
        {

            UIEventListener.Get(soundButton).onClick = SoundButtonClick;
        }
        else
        {
            Debug.Log("err button is null");
        }

        GameObject policyButton = GameObject.Find("PolicyButton");
        if(policyButton != null)
        {
            UIEventListener.Get(policyButton).onClick = PolicyButtonClick;
        } else
        {
            Debug.Log("err button is null");
        }

    }
    

    public void PlayButtonClick(GameObject button)
    {
        AudioControl.DPlaySoundInstance("Click 1", false, true, 1f, 1f);
        SceneManager.LoadScene("LevelMain"); 
    }


    public void MusicButtonClick(GameObject button)
    {
        AudioControl.DPlaySoundInstance("Click 1", false, false, 1f, 1f);

        // Unlike the sound toggle, which only flips its flag, this one also stops or resumes the
        // music immediately.
        AudioControl.musicEnable = !AudioControl.musicEnable;
        if (AudioControl.musicEnable)
        {
            AudioControl.ResumeAllMusic();
            musicBtn.GetComponent<UITexture>().mainTexture = musicTexture;
        }
        else
        {
            AudioControl.StopAllMusic();
            musicBtn.GetComponent<UITexture>().mainTexture = musicDisTexture;
        }

        // Writes the same key that Awake reads, so the choice carries over to the next launch.
        if (AudioControl.musicEnable)
        {
            PlayerPrefs.SetInt("music_enable", 1);
        }
        else
        {
            PlayerPrefs.SetInt("music_enable", 0);
        }
    }

    public void SoundButtonClick(GameObject button)
    {
        AudioControl.DPlaySoundInstance("Click 1", false, false, 1f, 1f);

        AudioControl.soundEnable = !AudioControl.soundEnable;
        if (AudioControl.soundEnable)
        {
            soundBtn.GetComponent<UITexture>().mainTexture = soundTexture;
        }
        else
        {
            soundBtn.GetComponent<UITexture>().mainTexture = soundDisTexture;
        }

        if (AudioControl.soundEnable)
        {
            PlayerPrefs.SetInt("sound_enable", 1);
        }
        else
        {
            PlayerPrefs.SetInt("sound_enable", 0);
        }
    }

    public void PolicyButtonClick(GameObject button)
    {
        AudioControl.DPlaySoundInstance("Click 1", false, true, 1f, 1f);

        Application.OpenURL("https://www.policy-site.example/policy/");
    }

    private void screenmessage(string str)
    {
        // Only the exact, case-sensitive string "true" selects the 0.3 offset; anything else,
        // including "True", gives 0. The result replaces the value Start derived from the aspect
        // ratio.
        if(str.Equals("true"))
        { 
            MyClass.concaveScreenOffset = 0.3f;
        } else
        {
            MyClass.concaveScreenOffset = 0f;
        }
    }

}

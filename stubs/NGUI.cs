// Stand-in for the NGUI members the menu calls: buttons, textures and click listeners.
using UnityEngine;

public class UIButton : MonoBehaviour { }

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}

	// NGUI delivers a click as the OnClick message.
	void OnClick()
	{
		if (onClick != null)
		{
			onClick(gameObject);
		}
	}
}

// Stand-in for the NGUI user-interface kit: the sprite and label components and the touch
// state that src/ reads. The host delivers OnClick, OnPress and OnDrag with SendMessage.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public static class UICamera
{
	public enum ClickNotification
	{
		None,
		Always,
	}

	public class MouseOrTouch
	{
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	/// <summary>The touch being delivered, and where the last one hit.</summary>
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static RaycastHit lastHit;
}

public static class NGUITools
{
	public static float soundVolume = 1f;
}

// Stand-in for NGUI: the two classes src/ reads.
using UnityEngine;

public class UITexture : MonoBehaviour
{
	public int width;
}

public class UICamera
{
	public static Vector2 lastTouchPosition;
}

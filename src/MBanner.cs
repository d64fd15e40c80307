using UnityEngine;

public class MBanner : MonoBehaviour
{
	// The banner's height in pixels.
	public static int height = 50;
}

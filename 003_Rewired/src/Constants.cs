using UnityEngine;

public static class Constants
{
	/// <summary>
	/// The scene's main camera, or null when there is none.
	/// </summary>
	public static Camera MainCamera => Camera.main;
}

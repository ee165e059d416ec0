using UnityEngine;

/// <summary>
/// Draws a line of text. Setting FKEHCENDJIL changes nothing on screen until HOLNKDELOMM applies it.
/// </summary>
public class TextRenderer : MonoBehaviour
{
	public string FKEHCENDJIL;

	public string DisplayedText { get; private set; }

	public void HOLNKDELOMM()
	{
		this.DisplayedText = this.FKEHCENDJIL;
	}
}

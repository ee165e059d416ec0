/*
 * Stores Inspector-set data for a settings menu; no methods here use it.
 */
using UnityEngine;
using TMPro;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Rewired;
using UnityEngine.UI;

public class GameSettingMenu : MonoBehaviour
{
	public Transform[] AllItems;
	public float YStart;
	public float YOffset;
	public Transform[] HideForOnline;
}

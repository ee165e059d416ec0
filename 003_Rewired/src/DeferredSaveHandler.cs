/*
 * Keeps flags for which kinds of data to save, plus a list of named settings packets, on a single
 * shared component.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeferredSaveHandler : DestroyableSingleton<DeferredSaveHandler>
{
	public struct SaveGameOption
	{
		public string Name;

		public SettingsPacket Value;
	}

	public bool savePlayerPrefs;

	public bool saveSecureData;

	public bool saveAnnouncements;

	public bool saveQuickChatFavorites;

	/// <summary>
	/// Each entry pairs a name with its packet.
	/// </summary>
	public List<DeferredSaveHandler.SaveGameOption> saveGameOptions;
}

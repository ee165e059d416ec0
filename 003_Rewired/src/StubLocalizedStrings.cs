/*
 * Implements ILocalizedStrings by answering every query with null. Each Get method returns null
 * directly, and LanguageTag is a get-only auto property that nothing assigns, so it stays null.
 * Label forwards to GetDisplayName and Item returns null, so callers receive null rather than an
 * empty string for every value.
 */
using System;
using Rewired;
using UnityEngine;
using Hazel;
using InnerNet;

public class StubLocalizedStrings : UnityEngine.Object, ILocalizedStrings
{
	public string GetDisplayName()
	{
		return null;
	}

	public string GetLocalName()
	{
		return null;
	}

	public string GetNativeName()
	{
		return null;
	}

	public string GetEnglishName()
	{
		return null;
	}

	public string GetFontName()
	{
		return null;
	}

	public string GetCountryCode()
	{
		return null;
	}

	public string GetRegionName()
	{
		return null;
	}

	public string GetDateFormat()
	{
		return null;
	}

	public string GetTimeFormat()
	{
		return null;
	}

	public string GetNumberFormat()
	{
		return null;
	}

	public string GetCurrencySymbol()
	{
		return null;
	}

	/// <summary>
	/// The link getters also return null, so code that opens or parses the result must check for
	/// null before using it.
	/// </summary>
	public string GetHelpUrl()
	{
		return null;
	}

	public string GetSupportUrl()
	{
		return null;
	}

	public string GetPrivacyUrl()
	{
		return null;
	}

	public string GetTermsUrl()
	{
		return null;
	}

	public string GetVersionLabel()
	{
		return null;
	}

	/// <summary>
	/// With no setter, initializer or constructor here, this keeps the default value null.
	/// </summary>
	public string LanguageTag { get; }

	/// <summary>
	/// Evaluated on each read by calling GetDisplayName, so changing that method changes Label too.
	/// </summary>
	public string Label => GetDisplayName();

	public ContextInfo Item => null;

	public string GetBuildLabel()
	{
		return null;
	}

	public string GetPlatformName()
	{
		return null;
	}

	public string GetStoreName()
	{
		return null;
	}

	public string GetSceneName()
	{
		return null;
	}

	public string GetMenuTitle()
	{
		return null;
	}

	public string GetDialogTitle()
	{
		return null;
	}

	public string GetErrorMessage()
	{
		return null;
	}

	public string GetWarningMessage()
	{
		return null;
	}

	public string GetInfoMessage()
	{
		return null;
	}

	public string GetConfirmLabel()
	{
		return null;
	}

	public string GetCancelLabel()
	{
		return null;
	}

	public string GetRetryLabel()
	{
		return null;
	}

	public string GetBackLabel()
	{
		return null;
	}

	public string GetNextLabel()
	{
		return null;
	}

	public string GetCloseLabel()
	{
		return null;
	}

	public string GetOpenLabel()
	{
		return null;
	}

	public string GetSaveLabel()
	{
		return null;
	}

	public string GetLoadLabel()
	{
		return null;
	}

	public string GetDeleteLabel()
	{
		return null;
	}

	public string GetEditLabel()
	{
		return null;
	}

	public string GetCopyLabel()
	{
		return null;
	}

	public string GetPasteLabel()
	{
		return null;
	}

	public string GetSearchLabel()
	{
		return null;
	}

	public string GetFilterLabel()
	{
		return null;
	}

	public string GetSortLabel()
	{
		return null;
	}

	public string GetRefreshLabel()
	{
		return null;
	}

	public string GetResetLabel()
	{
		// Like the other label getters, this returns null, so button text taken from here needs
		// its own fallback.
		return null;
	}
}

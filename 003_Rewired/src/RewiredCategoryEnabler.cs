/*
 * Declares inspector-editable data only: named on/off entries and one flag, with no behavior.
 */
using System;
using UnityEngine;

public class RewiredCategoryEnabler : MonoBehaviour
{
	public RewiredCategoryState[] defaultStates;

	public bool applyDefaultMapState;

	/// <summary>
	/// Needed so Unity serializes and shows each array element.
	/// </summary>
	[Serializable]
	public class RewiredCategoryState
	{
		public string name;

		public bool enabled;
	}
}

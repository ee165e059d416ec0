/*
 * Unity component holding inspector-set action triggers, each an action glyph key, comparison kind
 * and axis threshold, plus an Any or All match mode.
 */
using System;
using Rewired;
using UnityEngine;

public class ControllerButtonBehaviourComplex : MonoBehaviour
{
	[Serializable]
	public struct ActionTrigger
	{
		public enum ActionTriggerKind
		{
			Axis_GEqual,
			Axis_LEqual,
			Button_Down
		}

		public GlyphMappings.ActionGlyphKey action;

		public ActionTriggerKind actionType;

		public float axisComparisonValue;
	}

	public enum TriggerMatchMode
	{
		Any,
		All
	}

	public ActionTrigger[] actionTriggers;

	public TriggerMatchMode actionTriggerType;

	/// <summary>
	/// Private and unmarked, so Unity does not serialize it.
	/// </summary>
	private Rewired.Player player;
}

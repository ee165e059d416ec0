/*
 * Holds the state for a Unity component that remaps keyboard and mouse input, with two input
 * mappers, UI prefabs and containers, and per-action rows.
 */
using Rewired;
using Rewired.Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Rewired.Demos
{
	/// <summary>
	/// An empty menu path keeps the component out of Unity's Add Component menu.
	/// </summary>
	[AddComponentMenu("")]
	public class SimpleCombinedKeyboardMouseRemapping : MonoBehaviour
	{
		private InputMapper keyboardInputMapper;

		private InputMapper mouseInputMapper;

		public GameObject buttonPrefab;

		public GameObject textPrefab;

		public RectTransform fieldGroupTransform;

		public RectTransform actionGroupTransform;

		public Text controllerNameUIText;

		public Text statusUIText;

		private List<ActionRow> rows;

		private ControllerSelection selectedController;

		/// <summary>
		/// Static, so every instance of the component shares this value.
		/// </summary>
		private static string sharedText1;

		private static string sharedText2;

		private static string sharedText3;

		/// <summary>
		/// Links one action and its axis range to the button and label shown for it.
		/// </summary>
		private class ActionRow
		{
			public InputAction MappedAction;

			public AxisRange Range;

			public Button RowButton;

			public Text LabelText;
		}

		private struct ControllerSelection
		{
			public ControllerMap Map;

			public int ControllerIndex;
		}
	}
}

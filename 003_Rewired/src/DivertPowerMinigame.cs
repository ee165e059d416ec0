/*
 * Runs a slider puzzle. The pointer picks an enabled slider, dragging moves it vertically within
 * SliderY, and ConnectWires disables it and marks its entry in the task's power grid.
 * selectedSlider is the shared state, with -1 meaning none: ResetSliders and FixedUpdate set it,
 * and mouse release or RandomizeSliders clear it. Begin first retires every slider whose
 * SetSabotage flag is set. Begin, ConnectWires and UpdateGauges then each drop one SliderOrder
 * entry and record its position as currentStep.
 */
using System.Linq;
using UnityEngine;

public partial class DivertPowerMinigame : Minigame
{
	/// <summary>
	/// Entries are cast to int to index Sliders, and they are removed one at a time, so the array
	/// shrinks.
	/// </summary>
	public SliderPart[] SliderOrder;

	public Collider2D[] Sliders;

	public LineRenderer[] Wires;

	public VerticalGauge[] Gauges;

	/// <summary>
	/// Counts sliders disabled by Begin's sabotage pass plus each ConnectWires call that gets past
	/// its selection check.
	/// </summary>
	private int solvedCount;

	public FloatRange SliderY;

	private SliderTuning currentStep;

	public ActionMapGlyphDisplay glyphDisplay;

	private int selectedSlider = -1;

	/// <summary>
	/// Chooses whether the drag code shifts the target height by -0.01 or +0.01. It flips when the
	/// pointer strays more than 0.06 from that shifted target.
	/// </summary>
	private bool wobbleDown;

	public void ResetSliders()
	{
		// The Vector3 from ScreenToWorldPoint converts implicitly to Vector2, dropping z.
		Vector2 vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		for (int i = 0; i < this.Sliders.Length; i++)
		{
			Collider2D collider2D = this.Sliders[i];
			PassiveButton component = collider2D.GetComponent<PassiveButton>();
			// Takes only the first enabled slider under the pointer, and only while nothing is
			// selected.
			if (collider2D.OverlapPoint(vector) && this.selectedSlider == -1 && component.enabled)
			{
				this.selectedSlider = i;
				return;
			}
		}
	}

	/// <summary>
	/// Needs selectedSlider to be a valid index, since -1 makes the array access throw. Returns the
	/// slider to its local origin, disables it, and clears the selection and wobble state.
	/// </summary>
	public void RandomizeSliders()
	{
		Collider2D collider2D = this.Sliders[this.selectedSlider];
		Transform component = collider2D.GetComponent<Transform>();
		component.localPosition = new Vector3(0f, 0f, 0f);
		collider2D.GetComponent<PassiveButton>().enabled = false;
		this.selectedSlider = -1;
		this.wobbleDown = false;
	}

	public void ConnectWires()
	{
		if (this.selectedSlider == -1)
		{
			return;
		}
		// Captured before RandomizeSliders resets selectedSlider to -1.
		Collider2D slider = this.Sliders[this.selectedSlider];
		this.RandomizeSliders();
		slider.GetComponent<PassiveButton>().enabled = false;
		// Removes the first SliderOrder entry whose slider is disabled and stores its former index
		// as currentStep. For example, with order [2,0,1] and only slider 0 disabled, 0 is removed
		// and currentStep becomes 1.
		for (int i = 0; i < this.SliderOrder.Length; i++)
		{
			SliderPart p = this.SliderOrder[i];
			Collider2D collider2D = this.Sliders[(int)p];
			if (!collider2D.GetComponent<PassiveButton>().enabled)
			{
				this.SliderOrder = (from t in this.SliderOrder
				where t != p
				select t).ToArray<SliderPart>();
				this.currentStep = (SliderTuning)i;
				break;
			}
		}
		// sliderId must lie in 0..5 to fit the six-entry PowerGrid, which is created on first use.
		int j = (int)slider.GetComponent<SliderID>().sliderId;
		DivertPowerTask powerTask = (DivertPowerTask)this.MyTask;
		if (powerTask.PowerGrid == null)
		{
			powerTask.PowerGrid = new bool[6];
		}
		powerTask.PowerGrid[j] = true;
		this.solvedCount++;
	}

	public void FixedUpdate()
	{
		// When this is false, the other branch snaps any held slider to SliderY.max.
		bool mainCamera = Constants.MainCamera;
		if (mainCamera)
		{
			Vector2 vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			int num = this.selectedSlider;
			if (num == -1)
			{
				for (int i = 0; i < this.Sliders.Length; i++)
				{
					Collider2D collider2D = this.Sliders[i];
					PassiveButton component = collider2D.GetComponent<PassiveButton>();
					if (collider2D.OverlapPoint(vector) && this.selectedSlider == -1 && component.enabled)
					{
						this.selectedSlider = i;
						break;
					}
				}
			}
			else
			{
				Collider2D collider2D2 = this.Sliders[this.selectedSlider];
				Transform component2 = collider2D2.GetComponent<Transform>();
				// Releasing the button clears the selection, but the slider still moves once more
				// this frame.
				bool flag = Input.GetMouseButtonUp(0);
				if (flag)
				{
					this.selectedSlider = -1;
				}
				float num2 = collider2D2.GetComponent<SliderID>().targetHeight;
				bool down = this.wobbleDown;
				if (down)
				{
					num2 -= 0.01f;
				}
				else
				{
					num2 += 0.01f;
				}
				// Example: targetHeight 0.5 with wobbleDown false gives 0.51. A pointer at y 2.0
				// and a slider at 1.3 leave 0.19, which is above 0.06, so wobbleDown flips.
				float num3 = vector.y - component2.position.y - num2;
				bool flag2 = num3 > 0.06f;
				if (flag2)
				{
					this.wobbleDown = !this.wobbleDown;
				}
				else
				{
					bool flag3 = num3 < -0.06f;
					if (flag3)
					{
						this.wobbleDown = !this.wobbleDown;
					}
				}
				Vector3 position = component2.position;
				// Adding the world gap between pointer and slider to the local y gives the local y
				// that puts the slider under the pointer. That value is clamped to SliderY.
				bool flag4 = component2.localPosition.y + vector.y - position.y > this.SliderY.max;
				if (flag4)
				{
					component2.localPosition = this.SliderY.max.ToVector();
				}
				else
				{
					bool flag5 = component2.localPosition.y + vector.y - position.y < this.SliderY.min;
					if (flag5)
					{
						component2.localPosition = this.SliderY.min.ToVector();
					}
					else
					{
						// x and z are reset to zero, so a slider travels only vertically.
						component2.localPosition = new Vector3(0f, component2.localPosition.y + vector.y - position.y, 0f);
					}
				}
			}
		}
		else
		{
			bool flag6 = this.selectedSlider != -1;
			if (flag6)
			{
				Collider2D collider2D3 = this.Sliders[this.selectedSlider];
				Transform component3 = collider2D3.GetComponent<Transform>();
				bool mouseButtonUp = Input.GetMouseButtonUp(0);
				if (mouseButtonUp)
				{
					this.selectedSlider = -1;
				}
				component3.localPosition = new Vector3(0f, this.SliderY.max, 0f);
			}
		}
	}

	/// <summary>
	/// Removes the first SliderOrder entry whose slider is still enabled and records its index as
	/// currentStep. If no entry is enabled, nothing changes.
	/// </summary>
	public void UpdateGauges()
	{
		int i = 0;
		while (i < this.SliderOrder.Length)
		{
			SliderPart p = this.SliderOrder[i];
			Collider2D collider2D = this.Sliders[(int)p];
			bool enabled = collider2D.GetComponent<PassiveButton>().enabled;
			if (enabled)
			{
				this.SliderOrder = (from t in this.SliderOrder
				where t != p
				select t).ToArray<SliderPart>();
				this.currentStep = (SliderTuning)i;
				break;
			}
			i++;
		}
	}

	public override void Begin(PlayerTask task)
	{
		base.Begin(task);
		DivertPowerTask divertPowerTask = (DivertPowerTask)task;
		// SetSabotage, Gauges, Sliders and Wires share the indices 0..5.
		for (int i = 0; i < 6; i++)
		{
			bool flag4 = divertPowerTask.SetSabotage[i];
			if (flag4)
			{
				VerticalGauge component;
				if ((component = this.Gauges[i]) != null)
				{
					bool activeSelf = component.gameObject.activeSelf;
					if (activeSelf)
					{
						bool activeSelf2 = component.gameObject.activeSelf;
						if (activeSelf2)
						{
							component.gameObject.SetActive(false);
							this.Gauges[i] = null;
						}
					}
				}
				// Each sabotaged slider that was still enabled counts once toward solvedCount.
				bool enabled = this.Sliders[i].GetComponent<PassiveButton>().enabled;
				if (enabled)
				{
					this.Sliders[i].GetComponent<PassiveButton>().enabled = false;
					this.solvedCount++;
				}
				LineRenderer component2;
				if ((component2 = this.Wires[i]) != null)
				{
					component2.gameObject.SetActive(false);
					this.Wires[i] = null;
				}
			}
		}
		// Same selection as UpdateGauges. It runs after the sabotaged sliders are disabled, so
		// they are skipped.
		int num = 0;
		while (num < this.SliderOrder.Length)
		{
			SliderPart p = this.SliderOrder[num];
			Collider2D collider2D = this.Sliders[(int)p];
			bool enabled2 = collider2D.GetComponent<PassiveButton>().enabled;
			if (enabled2)
			{
				this.SliderOrder = (from t in this.SliderOrder
				where t != p
				select t).ToArray<SliderPart>();
				this.currentStep = (SliderTuning)num;
				break;
			}
			num++;
		}
	}

	/// <summary>
	/// Repeats FixedUpdate's drag, wobble and clamp step without the Constants.MainCamera check. It
	/// does nothing when no slider is selected.
	/// </summary>
	public void LockSliders()
	{
		Vector2 vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool flag = this.selectedSlider == -1;
		if (!flag)
		{
			Collider2D collider2D = this.Sliders[this.selectedSlider];
			Transform component = collider2D.GetComponent<Transform>();
			bool mouseButtonUp = Input.GetMouseButtonUp(0);
			if (mouseButtonUp)
			{
				this.selectedSlider = -1;
			}
			float num = collider2D.GetComponent<SliderID>().targetHeight;
			bool down = this.wobbleDown;
			if (down)
			{
				num -= 0.01f;
			}
			else
			{
				num += 0.01f;
			}
			float num2 = vector.y - component.position.y - num;
			bool flag2 = num2 > 0.06f;
			if (flag2)
			{
				this.wobbleDown = !this.wobbleDown;
			}
			else
			{
				bool flag3 = num2 < -0.06f;
				if (flag3)
				{
					this.wobbleDown = !this.wobbleDown;
				}
			}
			Vector3 position = component.position;
			bool flag4 = component.localPosition.y + vector.y - position.y > this.SliderY.max;
			if (flag4)
			{
				component.localPosition = this.SliderY.max.ToVector();
			}
			else
			{
				bool flag5 = component.localPosition.y + vector.y - position.y < this.SliderY.min;
				if (flag5)
				{
					component.localPosition = this.SliderY.min.ToVector();
				}
				else
				{
					component.localPosition = new Vector3(0f, component.localPosition.y + vector.y - position.y, 0f);
				}
			}
		}
	}
}

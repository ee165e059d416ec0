/*
 * Extends Rewired's IControllerTemplate with a fixed set of read-only element properties: four
 * axes, thirty-two numbered buttons, two hats, two throttles and one Stick6D. Each property only
 * has a getter, so callers read elements through it but cannot replace them. Code written against
 * this interface can address a template's elements by fixed names rather than by index. Adding a
 * member forces every implementing class to supply it.
 */
using Rewired;

public interface IControllerTemplateInfo : IControllerTemplate
{
	/// <summary>
	/// Axes are ordinal First to Fourth, unlike the buttons, which are numbered.
	/// </summary>
	IControllerTemplateAxis FirstAxis { get; }

	IControllerTemplateAxis SecondAxis { get; }

	IControllerTemplateAxis ThirdAxis { get; }

	IControllerTemplateAxis FourthAxis { get; }

	/// <summary>
	/// Buttons run Button01 to Button32 with two-digit names, so they sort in numeric order.
	/// </summary>
	IControllerTemplateButton Button01 { get; }

	IControllerTemplateButton Button02 { get; }

	IControllerTemplateButton Button03 { get; }

	IControllerTemplateButton Button04 { get; }

	IControllerTemplateButton Button05 { get; }

	IControllerTemplateButton Button06 { get; }

	IControllerTemplateButton Button07 { get; }

	IControllerTemplateButton Button08 { get; }

	IControllerTemplateButton Button09 { get; }

	IControllerTemplateButton Button10 { get; }

	IControllerTemplateButton Button11 { get; }

	IControllerTemplateButton Button12 { get; }

	IControllerTemplateButton Button13 { get; }

	IControllerTemplateButton Button14 { get; }

	IControllerTemplateButton Button15 { get; }

	IControllerTemplateButton Button16 { get; }

	IControllerTemplateButton Button17 { get; }

	IControllerTemplateButton Button18 { get; }

	IControllerTemplateButton Button19 { get; }

	IControllerTemplateButton Button20 { get; }

	IControllerTemplateButton Button21 { get; }

	IControllerTemplateButton Button22 { get; }

	IControllerTemplateButton Button23 { get; }

	IControllerTemplateButton Button24 { get; }

	IControllerTemplateButton Button25 { get; }

	IControllerTemplateButton Button26 { get; }

	IControllerTemplateButton Button27 { get; }

	IControllerTemplateButton Button28 { get; }

	IControllerTemplateButton Button29 { get; }

	IControllerTemplateButton Button30 { get; }

	IControllerTemplateButton Button31 { get; }

	IControllerTemplateButton Button32 { get; }

	/// <summary>
	/// Two hats, named by ordinal like the axes.
	/// </summary>
	IControllerTemplateHat FirstHat { get; }

	IControllerTemplateHat SecondHat { get; }

	/// <summary>
	/// Two throttles, also ordinal, with the same naming scheme as the hats.
	/// </summary>
	IControllerTemplateThrottle FirstThrottle { get; }

	IControllerTemplateThrottle SecondThrottle { get; }

	/// <summary>
	/// A single six-axis stick element, the only non-paired special control.
	/// </summary>
	IControllerTemplateStick6D Stick6D { get; }
}

/*
 * Declares the game's types the scripts refer to, most of them empty classes or enums that fields,
 * parameters and casts name. The ones deriving from MonoBehaviour can be added to objects as
 * components, which the scenes rely on for PassiveButton, VerticalGauge and the PlayerTask behind
 * DivertPowerTask; ContextInfo carries the one field a scene sets.
 */
using System;
using UnityEngine;

// The game's types that these scripts name only as field, parameter, base or delegate types:
// declarations, with a base where the scripts use one.

public class ActionMapGlyphDisplay
{
}

public class AlphaPulse
{
}

/// <summary>
/// The nested enum has no members, so its values are only casts of numbers, the default being 0.
/// </summary>
public class AspectPosition : MonoBehaviour
{
	public enum EdgeAnchor
	{
	}
}

public class AudioChannel
{
}

public class ButtonArgs
{
}

public class CacheNode2
{
}

public class CacheRecord
{
}

public class ChannelAdapter
{
}

public class ChannelSession3
{
}

public class ColorChip
{
}

public class ComponentCache
{
}

public class ConditionalSprite
{
}

public class ConnectionHandler
{
}

public class ConnectionHandler2
{
}

public class ContentHolder
{
}

public class ContentSlot2
{
}

/// <summary>
/// The item a localized entry stands for (ILocalizedStrings.Item).
/// </summary>
public class ContextInfo
{
	/// <summary>
	/// StoreButtonScene sets this sprite, named PartyHat, on the product's item.
	/// </summary>
	public Sprite NeutralSprite;
}

public class ControlModel
{
}

public class CounterArea
{
}

public class CycleButtonBehaviour
{
}

public class DataChannel3
{
}

public class DataChannel4
{
}

public class DataChannel5
{
}

public class DataSourceAdapter
{
}

public enum DisconnectReason
{
}

public enum DoorRoom
{
}

public class DummyConsole
{
}

public class EventRouter
{
}

public class ExileController : MonoBehaviour
{
}

public class GameData
{
	public class PlayerInfo
	{
	}
}

public class GlyphMappings
{
	public enum ActionGlyphKey
	{
	}
}

public class HandleController
{
}

public class HatParent
{
}

public interface ITemplateSource
{
}

public enum IconKind
{
}

public class InnerNetClient
{
	public interface IGameListReceiver
	{
	}
}

public class KeyedReference
{
}

public class MessageChannel2
{
}

public class MessageEnvelope3
{
}

public class NativeHandle8
{
}

public struct NativeResult
{
}

public enum NativeStatus
{
}

public class NumberMenu
{
}

public class ObjectPoolBehavior
{
}

public class ObjectState
{
}

public class ObservableState
{
}

public class PacketChannel5
{
}

public class PacketDescriptor
{
}

/// <summary>
/// A MonoBehaviour, so the power slider scene can add it to each slider with AddComponent.
/// </summary>
public class PassiveButton : MonoBehaviour
{
}

public class PlayerAnimator
{
}

public class PlayerControl
{
}

/// <summary>
/// AttributeUsage limits the attribute to fields; placing it on any other target is a compile
/// error.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class PlayerIdFieldInfoAttribute : Attribute
{
}

/// <summary>
/// DivertPowerTask derives from this, and Minigame.Begin takes one.
/// </summary>
public class PlayerTask : MonoBehaviour
{
}

public class PrimaryPayload
{
}

public class PropertyBag
{
}

public class PropertyBag3
{
}

public class QuickChatMenuItem
{
	public enum MenuItemKind
	{
	}
}

public class QuickChatSubmenu : MonoBehaviour
{
}

public class RecordCache2
{
}

public class RecordEntry
{
}

public class RecordEntry2
{
}

public class RecordEntry3
{
}

public class RecordSnapshot
{
}

public class RecordSource
{
}

public class RecordStore
{
}

public class RelayHost
{
}

public class ResourceCache
{
}

public class ResourceTracker
{
}

public class SafeNativeHandle
{
}

public class SceneController : MonoBehaviour
{
}

public class Scroller : MonoBehaviour
{
}

public class SegmentList
{
}

public class ServerEntry
{
}

public class ServiceEndpoint
{
}

public class SessionConnector
{
}

public class SessionController
{
}

public class SessionController2
{
}

public class SessionManager2
{
}

public class SessionRecord2
{
}

public class SessionRecord3
{
}

public class SessionState3
{
}

public class SessionStateHost
{
}

public class SettingsPacket
{
}

public class ShipStatus : MonoBehaviour
{
}

public class SignalChannel
{
}

public class SkinData
{
}

/// <summary>
/// No members: the scene's (SliderPart)0 to 5 are plain numbers cast in.
/// </summary>
public enum SliderPart
{
}

public enum SliderTuning
{
}

public class StateController
{
}

public class StateHolder4
{
}

public class StateTracker
{
}

public class StoreMenu
{
}

public enum StringNames
{
}

public class SurvCamera
{
}

public class TabButton
{
}

public class TextTranslator
{
}

public class TimedNodeStore
{
}

public class TokenStateHolder
{
}

public class TouchButtonExample : MonoBehaviour
{
}

public class TouchJoystickExample : MonoBehaviour
{
}

public class TranslatedImageSet
{
}

public class UiElement : MonoBehaviour
{
}

public class ValueBinding
{
}

public class ValueCache
{
}

public class ValueHolder2
{
}

public class ValueHolder3
{
}

public class ValueHolder5
{
}

public class ValueSource
{
}

/// <summary>
/// A MonoBehaviour, so Engine.Make can create one per slot as a gauge.
/// </summary>
public class VerticalGauge : MonoBehaviour
{
}

public class ViewController
{
}

public class ViewState
{
}

public enum SystemTypes
{
	/// <summary>
	/// Comms is 0 and the only member; Program's (SystemTypes)1 prints as the number 1.
	/// </summary>
	Comms
}

/*
 * Ladder that can be interacted with; as written, its numeric properties return zero, its state
 * properties return the default IconKind, and Use and SetOutline do nothing.
 */
using UnityEngine;

public class Ladder : MonoBehaviour, IInteractable {
  public byte Id;
  public SpriteRenderer SpotArea;
  public bool IsTop;
  public Ladder Destination;
  public AudioClip UseSound;

  public SpriteRenderer Image;

  public void Use() {
  }

  public float ClimbSpeed {
    get {
      return 0f;
    }
  }

  public float ClimbProgress {
    get {
      return 0f;
    }
  }

  public IconKind CurrentState {
    get {
      return default(IconKind);
    }
  }

  public float OutlineWidth {
    get {
      return 0f;
    }
  }

  public float OutlineAlpha {
    get {
      return 0f;
    }
  }

  /// <summary>
  /// Forwards CurrentState, so Status and CurrentState always report the same value.
  /// </summary>
  public IconKind Status {
    get {
      return CurrentState;
    }
  }

  public void SetOutline(bool on, bool mainTarget) {
  }

  /// <summary>
  /// Reports the ladder as unusable for any player: both out flags are false and the result is 0.
  /// </summary>
  public float CanUse(GameData.PlayerInfo player, out bool canUse, out bool couldUse) {
    canUse = false;
    couldUse = false;
    return 0f;
  }
}

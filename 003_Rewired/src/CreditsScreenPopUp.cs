using UnityEngine;

// Token: 0x020000B7 RID: 183
public class CreditsScreenPopUp : MonoBehaviour
{
	// Token: 0x04000465 RID: 1125
	[Header("GAME OBJECTS: Back button")]
	public UiElement BackButton;

	// Token: 0x06001875 RID: 6261 RVA: 0x1BE5E70 Offset: 0x1BE5270 VA: 0x11BE5E70
	private void OnDisable()
	{
	}

	// Token: 0x0600187F RID: 6271 RVA: 0x1BE5EE0 Offset: 0x1BE52E0 VA: 0x11BE5EE0
	private void OnEnable()
	{
	}
}

using UnityEngine;

// Token: 0x020000B8 RID: 184
public class CrossFadeImages : MonoBehaviour
{
	// Token: 0x04000466 RID: 1126
	public SpriteRenderer Image1;

	// Token: 0x04000467 RID: 1127
	public SpriteRenderer Image2;

	// Token: 0x04000468 RID: 1128
	public float Period;

	// Token: 0x06001894 RID: 6292 RVA: 0x1BEBEE0 Offset: 0x1BEB2E0 VA: 0x11BEBEE0
	private void Update()
	{
	}
}

using System.Runtime.CompilerServices;
using PowerTools;
using UnityEngine;

// Token: 0x020002F5 RID: 757
public class SkinLayer : MonoBehaviour
{


	// Token: 0x04001067 RID: 4199
	public SpriteRenderer layer;

	// Token: 0x04001068 RID: 4200
	public SpriteAnim animator;

	// Token: 0x04001069 RID: 4201
	public SkinData skin;
}

// Stand-in for the sprite animation component (PowerTools.SpriteAnim): only held in fields.
namespace PowerTools
{
    public class SpriteAnim : UnityEngine.MonoBehaviour
    {
    }
}

/// <summary>
/// Minigame subclass holding the pooled entries, scroller, layout heights, location sprites and
/// text it uses.
/// </summary>
public class SecurityLogGame : Minigame
{
    private SecurityLogBehaviour logger;
    public ObjectPoolBehavior EntryPool;
    public Scroller scroller;
    public float ScreenHeight;
    public float EntryHeight;
    public UnityEngine.Sprite[] LocationBgs;
    public TextRenderer SabText;
}

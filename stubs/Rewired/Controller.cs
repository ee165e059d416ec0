// Stand-in for the input library's controllers (Rewired.Controller and the kinds the code names).
namespace Rewired
{
    public abstract class Controller
    {
        public abstract class Extension
        {
        }
    }
}

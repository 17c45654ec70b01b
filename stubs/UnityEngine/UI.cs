// Stand-in for the Unity engine, not Unity: the UI text that the scripts write their timers to.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }
}

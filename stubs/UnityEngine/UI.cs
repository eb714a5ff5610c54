// Stand-in for the Unity engine: a UI label is only its text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

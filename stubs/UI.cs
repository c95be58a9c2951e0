// Stand-in for Unity's UnityEngine.UI, written for this project from what its scripts call; not
// Unity's code. A Text only holds its string; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

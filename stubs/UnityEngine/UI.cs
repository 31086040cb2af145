// Stand-in for the Unity engine: the UI components that the HUD uses.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

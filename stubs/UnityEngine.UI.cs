// Plain stand-in for the Unity engine's UI and ads namespaces, as far as the scripts name them.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.Advertisements { }

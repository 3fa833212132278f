// Stand-in for Unity's UI module: the scripts only name the namespace in a using directive, so it
// holds a single plain text label.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

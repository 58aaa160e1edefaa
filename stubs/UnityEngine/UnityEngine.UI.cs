// Stands in for Unity's UnityEngine.UI, which can't be had here.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text = "";
}

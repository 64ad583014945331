// Stand-in for Unity's UI Text, shown on the console.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    string shown;

    public string text
    {
        get => shown;
        set
        {
            if (value != shown)
                System.Console.WriteLine(shown = value);
        }
    }
}

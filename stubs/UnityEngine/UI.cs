// Stand-in for Unity's UI module (UnityEngine.UI): the Text and Image parts that the scripts set.
// Nothing is drawn; the start's `show` prints the texts.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }
}

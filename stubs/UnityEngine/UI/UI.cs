// Stand-in for Unity's UI components Text and Image. Not Unity: they hold what the screen would
// show, for the host program to print.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        [SerializeField] string m_Text = "";
        /// <summary>As in Unity, null is kept as "".</summary>
        public string text { get => m_Text; set => m_Text = value ?? ""; }
        public Color color = Color.white;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
    }
}

// Stand-in for Unity's UI (UnityEngine.UI): the parts the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
        public HorizontalWrapMode horizontalOverflow;
        public bool resizeTextForBestFit;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        private Sprite m_OverrideSprite;

        // the sprite shown: the override where one is set
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite ?? sprite; }
            set { m_OverrideSprite = value; }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;

        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Never clamped here, unlike Unity's Slider, which keeps value within minValue and
        /// maxValue.
        /// </summary>
        public float value;
    }
}

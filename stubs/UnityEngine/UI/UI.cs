// Stand-in for UnityEngine.UI: components that hold the values the scripts set and read (nothing is drawn).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class VertexHelper { }

    public abstract class Graphic : UIBehaviour
    {
        Material m_Material;
        public virtual Color color { get; set; } = new Color(1, 1, 1, 1);
        public virtual bool raycastTarget { get; set; } = true;
        /// <summary>Defaults to the shared "Default UI Material".</summary>
        public virtual Material material { get => m_Material ?? Material.defaultUI; set => m_Material = value; }
        public RectTransform rectTransform => transform as RectTransform;
        protected virtual void OnPopulateMesh(VertexHelper vh) { }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
        /// <summary>Sizes the rect to the sprite's (sprites without a size, e.g. from atlases, leave it).</summary>
        public virtual void SetNativeSize()
        {
            if (sprite != null && sprite.rect.width > 0) rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
        }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Text : Graphic
    {
        public virtual string text { get; set; } = "";
        public Font font { get; set; } = Font.builtin;
    }

    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public float matchWidthOrHeight { get; set; }
    }

    public class ScrollRect : UIBehaviour { }

    public class Toggle : UIBehaviour
    {
        public bool isOn { get; set; } = true;
    }

    public class Slider : UIBehaviour
    {
        public float value { get; set; }
    }
}

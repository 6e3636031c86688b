// Stand-in for the game engine's UI package (UIBehaviour, Graphic, VertexHelper, Image, Text, Button,
// ColorBlock, UnityEvent, UnityAction): nothing is drawn; only the members that src/ calls.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        internal readonly List<Vector3> vertices = new List<Vector3>();

        public int currentVertCount
        {
            get { return vertices.Count; }
        }

        public void Clear()
        {
            vertices.Clear();
        }
    }

    public abstract class Graphic : UIBehaviour
    {
        // Adds the quad of its rect.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            // The quad is always centred on the object's position; Unity places it by the rect's
            // pivot.
            Vector2 size = ((RectTransform)transform).sizeDelta;
            vh.vertices.Add(new Vector3(-size.x / 2, -size.y / 2, 0));
            vh.vertices.Add(new Vector3(-size.x / 2, size.y / 2, 0));
            vh.vertices.Add(new Vector3(size.x / 2, size.y / 2, 0));
            vh.vertices.Add(new Vector3(size.x / 2, -size.y / 2, 0));
        }

        internal VertexHelper BuildMesh()
        {
            VertexHelper vh = new VertexHelper();
            OnPopulateMesh(vh);
            return vh;
        }
    }

    public class Image : Graphic
    {
        float fill = 1f;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color disabledColor;
    }

    public class Button : UIBehaviour
    {
        public ColorBlock colors { get; set; }
        /// <summary>
        /// No input reaches this event here: it runs only when something calls Invoke, whereas
        /// Unity's Button invokes it on a click.
        /// </summary>
        public UnityEvent onClick { get; set; } = new UnityEvent();
    }
}

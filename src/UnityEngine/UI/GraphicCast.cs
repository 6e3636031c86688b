/*
 * A Graphic with its mesh cleared, so it draws nothing yet still catches UI raycasts.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicCast : Graphic
    {
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            base.OnPopulateMesh(vh);

            vh.Clear();
        }
    }
}

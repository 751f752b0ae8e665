using UnityEngine;

namespace MG004.Lib
{
    public static class TransformationUtil
    {
        /// <summary>
        /// A point in root-canvas units (origin at the canvas centre) to screen pixels (origin at the
        /// bottom-left). E.g. with a 750x1334 reference on a 1080x1920 screen, (0, 0) gives (540, 960).
        /// </summary>
        public static Vector3 Transformation_UIToScreen(Vector2 uiPos)
        {
            Vector2 reference = Game.GetRootCanvasScaler().referenceResolution;
            return new Vector3(uiPos.x * Screen.width / reference.x + Screen.width * 0.5f,
                uiPos.y * Screen.height / reference.y + Screen.height * 0.5f, 0);
        }
    }
}

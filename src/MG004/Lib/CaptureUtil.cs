/*
 * Saves a PNG of the screen area under a UI RectTransform. The coroutine waits for the end of the
 * frame and maps the rect's lower-left corner to screen space. It scales the rect's size from
 * canvas reference units to pixels and reads those pixels into a texture. It then writes the PNG
 * to mFileName and hands that path to the callback.
 */
using System.Collections;
using System.IO;
using UnityEngine;
namespace MG004.Lib
{
    public class CaptureUtil
    {
        public static IEnumerator CaptureByUI(RectTransform UIRect, string mFileName, System.Action<string> captureFinish)
        {
            // ReadPixels needs the finished frame, which exists only after rendering.
            yield return new WaitForEndOfFrame();

            float ScalerX = Game.GetRootCanvasScaler().referenceResolution.x;
            float ScalerY = Game.GetRootCanvasScaler().referenceResolution.y;
            float RectWidth = UIRect.rect.width;
            float RectHeight = UIRect.rect.height;
            // Pixels per reference unit. For example, 540 / 1080 = 0.5, so a 400x300 rect is read
            // as 200x150 pixels.
            float Width = Screen.width / ScalerX;
            float Height = Screen.height / ScalerY;
            Vector2 mUIposSub;
            // Takes localPosition minus half the size as the corner, in the parent's space.
            mUIposSub.x = UIRect.transform.localPosition.x - 0.5f * RectWidth;
            mUIposSub.y = UIRect.transform.localPosition.y - 0.5f * RectHeight;
            Vector2 mUIpos = UIRect.transform.parent.TransformPoint(mUIposSub);
            Vector3 mScreenPos = TransformationUtil.Transformation_UIToScreen(new Vector2(mUIpos.x, mUIpos.y));

            RectWidth *= Width;
            RectHeight *= Height;
            Texture2D mCaptureTexture2D = new Texture2D((int)RectWidth, (int)RectHeight, TextureFormat.RGBA32, false);
            mCaptureTexture2D.ReadPixels(new Rect(mScreenPos.x, mScreenPos.y, RectWidth, RectHeight), 0, 0);
            mCaptureTexture2D.Apply();
            byte[] bytes = mCaptureTexture2D.EncodeToPNG();
            // The texture is destroyed as soon as its bytes are encoded.
            Object.Destroy(mCaptureTexture2D);
            string directoryName = Path.GetDirectoryName(mFileName);
            if (!Directory.Exists(directoryName))
            {
                // Creates any missing folders on the path so WriteAllBytes does not fail.
                Directory.CreateDirectory(directoryName);
            }
            File.WriteAllBytes(mFileName, bytes);
            captureFinish?.Invoke(mFileName);
        }
    }
}

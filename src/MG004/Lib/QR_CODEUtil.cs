/*
 * Encodes text as a 256 by 256 QR code with ZXing's BarcodeWriter. It returns either a raw pixel
 * array or a new Texture2D.
 */
using UnityEngine;
using ZXing;
using ZXing.QrCode;
using ZXing.Common;

namespace MG004.Lib
{
    public class QR_CODEUtil
    {

        public static Color32[] Encode2Color32(string textForEncoding)
        {
            var mBarcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions()
                {
                    Height = 256,//设置二维码尺寸
                    Width = 256
                }
            };
            // Returns width times height colours, here 256 x 256 = 65536.
            return mBarcodeWriter.Write(textForEncoding);
        }
        public static Texture2D Encode2Texture2D(string textForEncoding)
        {
            int targetWidth = 256;
            int targetHeight = 256;

            var mBarcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions()
                {
                    Height = targetWidth,//设置二维码尺寸
                    Width = targetWidth
                }
            };
            // SetPixels32 needs the array length to equal the texture's pixel count, which holds
            // because both sides use 256.
            Color32[] mColor32 = mBarcodeWriter.Write(textForEncoding);
            // Each call creates a new texture, and the caller must destroy it when done.
            Texture2D mQR_CODEtexture2d = new Texture2D(targetWidth, targetHeight);
            mQR_CODEtexture2d.SetPixels32(mColor32);
            mQR_CODEtexture2d.Apply();
            return mQR_CODEtexture2d;
        }
    }
}

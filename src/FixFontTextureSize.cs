/*
 * Pre-renders every character from the Config/FontText resource into the dynamic font texture so
 * that those glyphs exist before text uses them.
 */
using UnityEngine;
using UnityEngine.UI;
using PRIDENO.Lib;

public class FixFontTextureSize
{
    private static string chineseTxt;
    public static Font baseFont;
    public static void FixBrokenWord()
    {
        // The font is taken from a "Canvas/Text" object on the first call, so that object must
        // exist in the scene then. The font and text are cached for later calls.
        if (null == baseFont)
        {
            baseFont = GameObject.Find("Canvas/Text").GetComponent<Text>().font;
        }
        if (chineseTxt == null)
        {
            chineseTxt = Resources.Load("Config/FontText").ToString();
        }
        baseFont.RequestCharactersInTexture(chineseTxt);
        var mat = baseFont.material;
        var texture = mat.mainTexture;
        XHLog.Log(string.Format("texture:{0}   {1}", texture.width, texture.height));
    }
}

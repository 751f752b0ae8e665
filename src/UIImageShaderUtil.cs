/*
 * Applies grey and dark tints to UGUI images through one shader, cached after its first lookup.
 * Each call first gives an image still using the default UI material its own new material from
 * that shader, so only that image changes. It then sets one float on the image's material.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// UGUI Shader效果
/// </summary>
public static class UIImageShaderUtil
{
    // 存储UGUI材质球
    private static Dictionary<string, Material> MaterialDic = new Dictionary<string, Material>();

    // UGUI Shader
    private static Shader shader;
    /// <summary>
    /// Finds the shader by name once and caches it. Shader.Find returns null when nothing matches,
    /// so the lookup is retried on each call until it succeeds.
    /// </summary>
    private static Shader GetMaterial()
    {
        if (shader == null)
        {
            shader = Shader.Find("Custom/UI/Base");
        }
        return shader;
    }

    /// <summary>
    /// 变灰
    /// </summary>
    /// <param name="a">0~1</param>
    public static void ImageToGray(Image image, float a = 0)
    {
        // Out-of-range values are clamped, so 1.5 becomes 1.
        a = Mathf.Clamp(a, 0, 1);
        if (image.material.name == "Default UI Material")
        {
            image.material = new Material(GetMaterial());
        }
        image.material.SetFloat("_Saturation", a);
    }

    /// <summary>
    /// 变暗
    /// </summary>
    /// <param name="a">-1~1</param>
    public static void ImageToDark(Image image, float a = -0.3f)
    {
        // The range is -1 to 1, so -2 becomes -1.
        a = Mathf.Clamp(a, -1, 1);
        if (image.material.name == "Default UI Material")
        {
            image.material = new Material(GetMaterial());
        }
        image.material.SetFloat("_ToneIntensity", a);
    }
}

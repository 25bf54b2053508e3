using UnityEngine;

public class ColorTool
{
    /// <summary>
    /// A colour on the hue circle: t in [0, 1) runs red, yellow, green, cyan, blue, magenta and back
    /// to red.
    /// </summary>
    public static Color GetColor(float t)
    {
        float h = (t - Mathf.Floor(t)) * 6f;
        int sector = (int)h;
        float f = h - sector;
        switch (sector)
        {
            case 0: return new Color(1f, f, 0f);
            case 1: return new Color(1f - f, 1f, 0f);
            case 2: return new Color(0f, 1f, f);
            case 3: return new Color(0f, 1f - f, 1f);
            case 4: return new Color(f, 0f, 1f);
            default: return new Color(1f, 0f, 1f - f);
        }
    }
}

// A plain stand-in for the Unity engine's UI, which does not run here.
using System;

namespace UnityEngine.UI;

public class Image : Component
{
    float fill = 1;

    public float fillAmount
    {
        get => fill;
        set => fill = Math.Clamp(value, 0, 1);
    }
}

public class Text : Component { public string text; }

/*
 * Converts layout rectangles from a 480x320 reference to screen pixels, except when isPhone is
 * set.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUIUtil : MonoBehaviour
{
    [NonSerialized]
    public const bool isPhone = true;

    public static Rect RectTransfer(Rect rect)
    {
        return RectTransfer(rect.x, rect.y, rect.width, rect.height);
    }

    /// <summary>
    /// Because isPhone is true, values return unchanged; otherwise x=240 on a 960-wide screen would
    /// become 480.
    /// </summary>
    public static Rect RectTransfer(float x, float y, float width, float height)
    {
        return new Rect((!isPhone) ? (x / 480f * Screen.width) : x, (!isPhone) ? (y / 320f * Screen.height) : y,
                        (!isPhone) ? (width / 480f * Screen.width) : width, (!isPhone) ? (height / 320f * Screen.height) : height);
    }
}

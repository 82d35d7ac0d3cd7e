/*
 * Draws a single 640x480 button textured with menu_back; clicking it loads the map3 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_gui : MonoBehaviour
{
    public GUISkin img_Skin;

    public Texture2D menu_back;

    public virtual void OnGUI()
    {
        GUI.skin = img_Skin;
        if (GUI.Button(new Rect(0, 0, 640, 480), (Texture)menu_back))
            Application.LoadLevel("map3");
    }
}

/*
 * Copies the inspector-set uvs array onto this object's MeshFilter mesh at start and again every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class UVContor : MonoBehaviour
{
    public Transform Temp;

    public Mesh mesh;

    public Vector2[] uvs;

    public virtual void Start()
    {
        mesh = ((MeshFilter)((Component)this).GetComponent(typeof(MeshFilter))).mesh;
        mesh.uv = uvs;
    }

    public virtual void Update()
    {
        mesh.uv = uvs;
    }
}

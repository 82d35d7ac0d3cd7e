/*
 * An empty component with no fields or behavior of its own.
 */
using UnityEngine;
using System;

[Serializable]
public class LoadingManager : MonoBehaviour
{		
}

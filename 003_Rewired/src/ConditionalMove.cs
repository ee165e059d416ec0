/*
 * Stores per-platform offset entries as inspector-editable component data; the component holds no
 * logic of its own.
 */
using System;
using UnityEngine;

public class ConditionalMove : MonoBehaviour
{
    [Serializable]
    public struct MoveForPlatforms
    {
        public RuntimePlatform runtimePlatform;
        public Vector3 offset;
    }

    public ConditionalMove.MoveForPlatforms[] moveForPlatforms;
}

/*
 * Declares an empty component with no fields or behaviour.
 */
using System;

[System.Serializable]
public class Emitter : UnityEngine.MonoBehaviour {}

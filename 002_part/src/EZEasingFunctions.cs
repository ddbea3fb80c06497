using UnityEngine;

/// <summary>
/// This delegate and these functions are used to provide an easing function for the animations
/// </summary>
public delegate float EaseFloat(float time, float valueStart, float valueEnd, float duration);

/// <summary>
/// This delegate and these functions are used to provide an easing function for the animations
/// </summary>
public delegate Vector3 EaseVector3(float time, Vector3 valueStart, Vector3 valueEnd, float duration);

/*
 * Parameterless callback signature for the start of a walk.
 */
using UnityEngine;

public delegate void StartWalkEventHandler();

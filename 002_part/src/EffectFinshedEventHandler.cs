/*
 * Callback signature that receives the UIEffect that has finished.
 */
using UnityEngine;

public delegate void EffectFinshedEventHandler( UIEffect effect );

/*
 * Callback signature that returns the asset path string for a Unity Object.
 */
using UnityEngine;
using System;

public delegate string GetAssetPathDelegate( UnityEngine.Object asset );

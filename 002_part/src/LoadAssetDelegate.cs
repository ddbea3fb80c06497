/*
 * Loader callback that takes a path and a Type and returns a Unity Object.
 */
using UnityEngine;
using System;

public delegate UnityEngine.Object LoadAssetDelegate(string path, Type type);

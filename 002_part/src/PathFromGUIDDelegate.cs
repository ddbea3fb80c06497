/*
 * Callback signature that takes one string and returns a string, used as guid2Path in
 * ISpriteAggregator.Aggregate.
 */
using UnityEngine;

public delegate string PathFromGUIDDelegate(string path);

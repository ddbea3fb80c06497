/*
 * Callback signatures for a string-to-string mapping, used as path2Guid in
 * ISpriteAggregator.Aggregate, and for a finished GameUI.
 */
using UnityEngine;

public delegate string GUIDFromPathDelegate(System.String guid);

public delegate void GUIFinshedEventHandler( GameUI gameUI );

/*
 * Callback signatures for a reached waypoint Node, a skipped waypoint and a cancelled walk.
 */
using UnityEngine;

public delegate void WaypointReachedEventHandler ( Node node );
public delegate void WaypointSkippedEventHandler ();
public delegate void WalkCancelEventHandler ();

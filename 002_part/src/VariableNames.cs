/*
 * Two shared string keys, MoveTarget and LookTarget, whose values equal their field names.
 */
using UnityEngine;

public static class VariableNames
{
	public static readonly string MoveTarget = "MoveTarget";
	public static readonly string LookTarget = "LookTarget";
}

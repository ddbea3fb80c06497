/*
 * Holds one log message, its stack trace and the Unity LogType.
 */
using UnityEngine;

public struct LogInfo
{
	public string LogString;
    public string StackTrace;
	public LogType Type;
	
}

/*
 * Holds game-state fields that callers reach by name through reflection, so a string must match a
 * field name exactly, including case.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;
using System;

public class GlobalVars : UnityEngine.Object
{	
	public string Description;
	public byte[] Version;
	
	//--------------------Object variables
	
	public bool FirstTimeEnter;
	
	public bool DoorsOpened;
	
	public Hashtable Rury;
	
	//--------------------
	
	public void SetVariable(string variableName, object param)
	{
		BindingFlags bindFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		
		// Unknown names are ignored, and a param whose type does not fit the field makes SetValue
		// throw.
		FieldInfo fi = this.GetType().GetField(variableName, bindFlags);
		
		if (fi != null)
			fi.SetValue(this, param);
	}
	
	public object GetVariable(string variableName)
	{
		BindingFlags bindFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		
		FieldInfo fi = this.GetType().GetField(variableName, bindFlags);
		
		// Returns null both for an unknown name and for a field holding null, such as an unset
		// Rury.
		if (fi != null)
			return fi.GetValue(this);
		
		return null;
	}

	public void Write(GameBinaryWriter writer)
	{
	}
	
	public void Read(GameBinaryReader reader)
	{
	}
}

/*
 * Draws a script picker and returns the chosen MonoBehaviour, passing the method name back by ref.
 */
using UnityEngine;

public interface IGUIScriptSelector
{
	MonoBehaviour DrawScriptSelection( MonoBehaviour script, ref string method );

}

/*
 * UI operation that is started, updated with a bool result, and written to a binary writer.
 */
using UnityEngine;

public interface IUIBaseOperation
{
	void Start();
	bool Update();
	void Write( GameBinaryWriter writer );
}

using System.IO;
using UnityEngine;

/// <summary>
/// Writes the saved game: the plain values of BinaryWriter plus the vectors and int arrays of the
/// adventure objects. GameBinaryReader reads them back.
/// </summary>
public class GameBinaryWriter : BinaryWriter
{
	public GameBinaryWriter(Stream output) : base(output)
	{
	}

	public void Write(Vector3 value)
	{
		Write(value.x);
		Write(value.y);
		Write(value.z);
	}

	/// <summary>
	/// The length first (-1 for null), then the values.
	/// </summary>
	public void Write(int[] values)
	{
		if (values == null)
		{
			Write(-1);
			return;
		}
		Write(values.Length);
		for (int i = 0; i < values.Length; i++)
		{
			Write(values[i]);
		}
	}
}

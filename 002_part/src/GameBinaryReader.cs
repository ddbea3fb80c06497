using System.IO;
using UnityEngine;

/// <summary>
/// Reads the saved game that GameBinaryWriter wrote: the plain values of BinaryReader plus
/// vectors and int arrays.
/// </summary>
public class GameBinaryReader : BinaryReader
{
	public GameBinaryReader(Stream input) : base(input)
	{
	}

	public Vector3 ReadVector3()
	{
		float x = ReadSingle();
		float y = ReadSingle();
		float z = ReadSingle();
		return new Vector3(x, y, z);
	}

	/// <summary>
	/// A length of -1 gives null.
	/// </summary>
	public int[] ReadIntArray()
	{
		int length = ReadInt32();
		if (length < 0)
		{
			return null;
		}
		// A length past the end of the data is a damaged save.
		if (length > (BaseStream.Length - BaseStream.Position) / 4)
		{
			throw new EndOfStreamException("Int array longer than the data");
		}
		int[] values = new int[length];
		for (int i = 0; i < length; i++)
		{
			values[i] = ReadInt32();
		}
		return values;
	}
}

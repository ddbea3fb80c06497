// Stand-in for the Unity engine's Mesh (the engine is not here): keeps its vertices; normals are not worked out.
namespace UnityEngine
{
	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];

		public void RecalculateNormals()
		{
		}
	}
}

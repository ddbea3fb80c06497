// Stand-in for the Unity engine's MeshFilter (the engine is not here): holds the object's mesh, a blank one when none was given.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
		private Mesh ownMesh;

		public Mesh mesh
		{
			get
			{
				if (ownMesh == null) ownMesh = new Mesh();
				return ownMesh;
			}
			set { ownMesh = value; }
		}
	}
}

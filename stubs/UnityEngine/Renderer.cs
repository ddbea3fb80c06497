// Stand-in for the Unity engine's Renderer (the engine is not here): nothing is drawn; it keeps its
// enabled flag and material, and its bounds follow its transform.
namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
		Material mat;
		public Material sharedMaterial;
		public Material material {
			get { if (mat == null) mat = sharedMaterial != null ? (Material)sharedMaterial.CloneShallow() : new Material(); return mat; }
			set { mat = value; }
		}
		public Material[] materials { get { return new Material[] { material }; } set { if (value.Length > 0) material = value[0]; } }
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
		internal override void ResetForCopy() { if (mat != null) mat = (Material)mat.CloneShallow(); }
	}

	public class MeshRenderer : Renderer {}
}

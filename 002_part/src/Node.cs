using UnityEngine;

/// <summary>
/// This is the node part of the navigation graph.
/// You can add other variables specific to your game here.
/// Things like: specific descriptions, costs, could be useful.
/// </summary>

[AddComponentMenu("Navigation/Node")]
public class Node : MonoBehaviour {
	public Edge[] Edges;
	
	/// <summary>
	/// The distance is straight-line in world units. Edges are one-way: only this node's list
	/// changes.
	/// </summary>
	public void AddNode(Node otherNode){
		AddNode(otherNode, this.DistanceTo(otherNode));
	}
	
	/// <summary>
	/// Keeps at most one edge per target, so re-adding an existing target updates its distance in
	/// place. Each new edge reallocates the array, one element larger, and copies every entry.
	/// </summary>
	public void AddNode(Node otherNode, float distance){
		Edge[] newEdges = null;
		// If there is no array yet
		// create a new array with a length of 1
		if (Edges == null)
			newEdges = new Edge[1];
		// Else the array already exists
		else {
			// Loop through the array
			foreach (Edge e in Edges) {
				// If the other node already exists
				if (e != null && e.otherNode == otherNode) {
					// simply overwrite the distance
					// and leave function
					e.distance = distance;
					return;
				}
			}
			// Since nothing was returned
			// we can create a new array with a length of 1
			// more than edges, and copy edges onto the former.
			newEdges = new Edge[Edges.Length+1];
			Edges.CopyTo(newEdges, 0);
		}

		// Add the new edge
		newEdges[newEdges.Length-1] = new Edge(otherNode, distance);
		// Copy the new array into edges
		Edges = newEdges;
		return;
	}
	
	/// <summary>
	/// Expects every edge and its otherNode to be non-null, since Equals is called on each.
	/// </summary>
	public void RemoveNode(Node otherNode){
		if(Edges==null) return;
		for(int i=0;i<Edges.Length;i++){
			if(Edges[i].otherNode.Equals(otherNode)){
				Edge[] newEdges = new Edge[Edges.Length-1];
				if(i>0)
					System.Array.Copy(Edges, 0, newEdges, 0, i);
				if(i<Edges.Length-1)
					System.Array.Copy(Edges, i+1, newEdges, i, Edges.Length-i-1);
				Edges = newEdges;
			}
		}
	}
	
	public void RemoveNode(int i){
		// An array with one element becomes null rather than empty, which AddNode's null check
		// handles. The index i is not validated.
		if(Edges==null || Edges.Length==1) {Edges=null; return;}
		Edge[] newEdges = new Edge[Edges.Length-1];
		if(i>0)
			System.Array.Copy(Edges, 0, newEdges, 0, i);
		if(i<Edges.Length-1)
			System.Array.Copy(Edges, i+1, newEdges, i, Edges.Length-i-1);
		Edges = newEdges;
	}

	public void RemoveAllNodes(){
		Edges = null;
	}

	/// <summary>
	/// A null target gives a fixed large distance of 1000.
	/// </summary>
	public float DistanceTo(Node otherNode){
		if(otherNode!=null){
			return (otherNode.transform.position-this.transform.position).magnitude;
		}else{
			return 1000f;
		}
	}

}

/// <summary>
/// The edge Connects two nodes and adds distance to other nodes
/// </summary>

[System.Serializable]
public class Edge
{
	/// <summary>
	/// One-way link. The distance is stored, not recomputed when nodes move.
	/// </summary>
	public Node otherNode;
	public float distance;

		
	public Edge(Node inOtherNode, float inDistance)
	{
		otherNode = inOtherNode;
		distance=inDistance;
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Navigation/NodeWalker")]
public class NodeWalker : MonoBehaviour
{
    /// <summary>
    /// Comparer that allows sorting path nodes by cost
    /// </summary>
    public class PathNodeComparer : IComparer
    {
        int IComparer.Compare(object a, object b)
        {
            PathNode c = (PathNode)a, d = (PathNode)b;
            if (c == null || d == null)
                return 0;

            return (c.cost.CompareTo(d.cost));
        }
    }

    /// <summary>
    /// Pathfinding is iterative, for robustness we limit how many iterations to go for so that we know for sure that it will finish.
    /// </summary>
    private const int maxPathFindingIterations = 2048;

    /// <summary>
    /// All the nodes
    /// </summary>
    public Node[] Nodes;

    public GameObject WallObject;

    public ObserverCollider PathObject;

    public ObserverCollider PathUnderObject;

    /// <summary>
    /// Comparer to sort out path nodes
    /// </summary>
    public static PathNodeComparer pathComparer = new PathNodeComparer();

    /// <summary>
    /// Node for the goal click
    /// </summary>
    private Node goalClickNode;

    /// <summary>
    /// Node for the start click
    /// </summary>
    private Node startClickNode;

    /// <summary>
    /// Reference to the main camera
    /// </summary>
    protected Camera cam;

    public NPCWalkerSettings[] WalkerSettings;


    /// <summary>
    /// Path node class for the A* algorithm.
    /// </summary>
    [Serializable]
    public class PathNode
    {
        public float pathCost;

        public float heuristicCost;

        public float cost;

        public PathNode parent;

        public Node node;

        public PathNode(Node inNode, PathNode inParent, float inPathCost, float inHeuristicCost)
        {
            node = inNode;
            parent = inParent;
            pathCost = inPathCost;
            heuristicCost = inHeuristicCost;
            cost = inPathCost + inHeuristicCost;
        }
    }

    /// <summary>
    /// Start function
    /// </summary>
    public void Start()
    {
        cam = Camera.mainCamera;

        CreateHelperObjects(false);
    }

    /// <summary>
    /// With force set, new helpers are created even if they already exist, and the old objects are
    /// left in place.
    /// </summary>
    private void CreateHelperObjects(bool force)
    {
        if (goalClickNode == null || force == true)
        {
            GameObject obj = new GameObject();
            obj.name = "GoalNode";
            goalClickNode = obj.AddComponent(typeof(Node)) as Node;
            obj.transform.parent = this.transform;
        }

        if (startClickNode == null || force == true)
        {
            GameObject obj = new GameObject();
            obj.name = "StartNode";
            startClickNode = obj.AddComponent(typeof(Node)) as Node;
            obj.transform.parent = this.transform;
        }
    }

    /// <summary>
    /// Called when nodes are being moved on, updates all the edge lengths
    /// </summary>
    /// <param name="updateDistances"></param>
    public void UpdateDistances(bool updateDistances)
    {
        if (Nodes == null)
            return;

        // When a null node is removed, the array shrinks and i is stepped back so the element
        // shifted into slot i is not skipped.
        for (int i = 0; Nodes != null && i < Nodes.Length; i++)
        {
            Node node = Nodes[i];

            if (node == null)
            {
                RemoveNode(i);
                i--;
            }
            else
            {
                // Go through all edges and update lengths, also make sure remove gone objects
                int j = 0;
                while (node.Edges != null && j < node.Edges.Length)
                {
                    Edge between = node.Edges[j];
                    if (between.otherNode == null)
                    {
                        // j is not advanced after a removal because the next edge has moved into
                        // slot j.
                        node.RemoveNode(j);
                    }
                    else
                    {
                        if (updateDistances == true)
                        {
                            // Update distances
                            between.distance = (node.transform.position - between.otherNode.transform.position).magnitude;

                            // Call update on node from the other side
                            between.otherNode.AddNode(node, between.distance);
                        }
                        j++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// This function will rename the objects sequentially after the import of nodes.
    /// </summary>
    /// <param name="start"></param>
    public void RenameObjects(int start)
    {
        if (Nodes == null)
            return;

        int a = start;
        for (int i = 0; i < Nodes.Length; i++)
        {
            Node node = Nodes[i];
            if (node != null)
            {
                node.name = a.ToString();
                a++;
            }
        }
    }

    /// <summary>
    /// This returns one more than the largest node name that parses as an integer, and 0 if none
    /// parse. For names "3", "7" and "x" it returns 8. Nodes must not be null here.
    /// </summary>
    public int FindFirstFreeIndex()
    {
        int max = -1;
        int val = 0;

        for (int i = 0; i < Nodes.Length; i++)
        {
            Node node = Nodes[i];

            if (node != null)
            {
                bool ok = true;
                // Try parse val, don't worry about errors, just abort that then.
                try
                {
                    val = Int32.Parse(node.name);
                }
                catch (Exception e)
                {
                    e.GetType();
                    ok = false;
                }

                // Record max val
                if (ok == true && val > max)
                    max = val;
            }
        }

        return max + 1;
    }

    /// <summary>
    /// Resetter, for cleaning the serialized data when something gets screwed up.
    /// </summary>
    public void ResetAllNodes()
    {
        Nodes = null;
    }

    /// <summary>
    /// Add one node to the array.
    /// </summary>
    /// <param name="node"></param>
    public void AddNode(Node node)
    {
        Node[] newArray = null;
        if (Nodes == null)
        {
            newArray = new Node[1];
        }
        else
        {
            newArray = new Node[Nodes.Length + 1];
            Nodes.CopyTo(newArray, 0);
        }
        newArray[newArray.Length - 1] = node;
        Nodes = newArray;
    }

    /// <summary>
    /// Removes a node from the array.
    /// </summary>
    /// <param name="node"></param>
    public void RemoveNode(Node node)
    {
        if (Nodes == null)
            return;

        // Try to find it.
        for (int i = 0; Nodes != null && i < Nodes.Length; i++)
        {
            if (Nodes[i] != null && Nodes[i].Equals(node))
            {
                RemoveNode(i);
                i--;
            }
        }
    }

    public void RemoveNode(int i)
    {
        // Removing from a one-element array leaves Nodes null rather than empty. Callers check for
        // null, not for a length of zero.
        if (Nodes == null || Nodes.Length == 1)
        {
            Nodes = null;
            return;
        }

        Node[] newArray = new Node[Nodes.Length - 1];
        // Copy parts over.
        if (i > 0)
            Array.Copy(Nodes, 0, newArray, 0, i);

        // The tail after i shifts down by one. For a length of 5 and i=1, elements 2..4 are copied
        // into slots 1..3.
        if (i < Nodes.Length - 1)
            Array.Copy(Nodes, i + 1, newArray, i, Nodes.Length - i - 1);

        Nodes = newArray;
    }

    /// <summary>
    /// Connects two nodes with an edge, if they don't exist, they are added
    /// </summary>
    /// <param name="src"></param>
    /// <param name="dst"></param>
    public void AddEdge(Node src, Node dst)
    {
        // Nodes missing from the array are appended first, so every linked node is listed. Both
        // sides get an edge of the same length.
        if (Nodes == null || Array.IndexOf(Nodes, src) < 0)
        {
            AddNode(src);
        }

        if (Array.IndexOf(Nodes, dst) < 0)
        {
            AddNode(dst);
        }

        float distance = (src.transform.position - dst.transform.position).magnitude;

        src.AddNode(dst, distance);
        dst.AddNode(src, distance);
    }

    /// <summary>
    /// Return the closest node in world space
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    public Node FindClosestNode(Vector3 position)
    {
        // This compares squared distances, which gives the same order without a square root. Nodes
        // must be non-empty and have no null entries.
        int bestIndex = 0;
        float closestLength = float.PositiveInfinity;

        for (int i = 0; i < Nodes.Length; i++)
        {
            float v = (Nodes[i].transform.position - position).sqrMagnitude;
            if (v < closestLength)
            {
                bestIndex = i;
                closestLength = v;
            }
        }

        return Nodes[bestIndex];
    }

    /// <summary>
    /// Return the closest node in screen space
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    public Node FindClosestScreenNode(Vector3 position)
    {
        // Both points are compared in screen pixels, including depth, because WorldToScreenPoint's
        // z is kept.
        float closestScreenLength = float.PositiveInfinity;

        // Transform position to screen space
        position = cam.WorldToScreenPoint(position);


        int bestIndex = 0;
        for (int i = 0; i < Nodes.Length; i++)
        {
            float len = (cam.WorldToScreenPoint(Nodes[i].transform.position) - position).sqrMagnitude;
            if (len < closestScreenLength)
            {
                bestIndex = i;
                closestScreenLength = len;
            }
        }

        return Nodes[bestIndex];
    }

    /// <summary>
    /// Perform pathfinding, A* algorithm. Returns a list of Nodes that lead to the goalPosition
    /// </summary>
    /// <param name="startPosition"></param>
    /// <param name="goalPosition"></param>
    /// <returns></returns>
    public ArrayList PathfindWithPosition(Vector3 startPosition, Vector3 goalPosition)
    {
        ArrayList path = new ArrayList();

        Node start = FindClosestNode(startPosition);
        Node goal = FindClosestNode(goalPosition);

        ArrayList unexplored = new ArrayList();
        PathNode current = new PathNode(start, null, 0, start.DistanceTo(goal));
        int iterationLeft = maxPathFindingIterations;

        unexplored.Add(current);
        // The loop ends when the goal is popped as the cheapest entry, when the iteration budget
        // runs out, or when the open list empties. In the last two cases current is not the goal,
        // and the path built below ends at whatever node was last expanded.
        while (current.node != goal && iterationLeft > 0)
        {
            iterationLeft--;
            unexplored.Remove(current);
            for (int i = 0; i < current.node.Edges.Length; i++)
            {
                Edge adjacent = current.node.Edges[i];

                // Check if explored Totally
                int count = unexplored.Count;
                int j;
                bool found = false;
                for (j = 0; j < count; j++)
                {
                    // A node counts as already queued only if it was reached from this same
                    // parent, so one node can sit in the list several times through different
                    // parents. Nothing is kept closed, which is why the iteration cap is needed to
                    // guarantee an end.
                    if (((PathNode)unexplored[j]).node == adjacent.otherNode && ((PathNode)unexplored[j]).parent.node == current.node)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // Cost is the distance walked so far plus the straight-line distance to the
                    // goal. For example, with 3 walked, an edge of 2 and 4 left to the goal, the
                    // cost is 9.
                    PathNode newNode = new PathNode(adjacent.otherNode, current,
                        current.pathCost + adjacent.distance, adjacent.otherNode.DistanceTo(goal));
                    unexplored.Add(newNode);
                }
            }

            // After sorting, index 0 holds the lowest total cost and is expanded next. The
            // comparer returns 0 for nulls, so they stay unordered.
            unexplored.Sort(pathComparer);

            if (unexplored.Count > 0)
                current = (PathNode)unexplored[0];
            else
                break;
        }

        // Put back nodes together
        goalClickNode.transform.position = goalPosition;
        // The goal helper node is moved to the exact clicked point and added first, so after the
        // reverse the route ends at the clicked point rather than at the nearest waypoint.
        path.Add(goalClickNode);
        // This walks parent links back to start. It relies on every chain reaching start, which
        // holds because only the start PathNode has a null parent.
        while (current.node != start)
        {
            path.Add(current.node);
            current = current.parent;
        }
        // The list was built from goal to start, so reversing it gives start first and the clicked
        // goal last.
        path.Add(start);
        path.Reverse();
        return path;
    }

    //Utility function for editor to debug pathfinding, will check the validity of paths between all nodes
    public void CheckAllPaths()
    {
        // In the editor Start may not have run, so the goal helper used by pathfinding is created
        // here.
        if (goalClickNode == null)
        {
            CreateHelperObjects(false);
        }

        for (int i = 0; i < Nodes.Length; i++)
        {
            for (int j = Nodes.Length - 1; j > i; j--)
            {
                PathfindWithPosition(Nodes[i].transform.position, Nodes[j].transform.position);
            }
        }
    }

    public void EnableWalker(bool enable)
    {
        transform.parent.gameObject.SetActiveRecursively(enable);
    }

    /// <summary>
    /// This returns the first entry for the given NPC, or null if there are none.
    /// </summary>
    public NPCWalkerSettings FindSettings(AdventureItemType npc)
    {
        if (WalkerSettings == null || WalkerSettings.Length == 0)
            return null;

        for (int i = 0; i < WalkerSettings.Length; i++)
        {
            if (WalkerSettings[i].NPC == npc)
            {
                return WalkerSettings[i];
            }
        }

        return null;
    }
}

using UnityEngine;

/// <summary>
/// PerspectiveCorrection method: increases or decreases an object's size based on distance.
/// Based on an object's z position instead of a camera's position
/// </summary>
[AddComponentMenu("Navigation/PerspectiveCorrection")]
public class PerspectiveCorrection : MonoBehaviour
{
    /// <summary>
    /// Curent extent of Perspective and size of object
    /// </summary>
    public PerspectiveInformation Perspective;
    /// <summary>
    /// Component which is resized in the correct perspective
    /// </summary>
    public Transform ScalingTarget;

    /// <summary>
    /// Rectangle onscreen db2d's renderer for example
    /// </summary>
    public Transform ScalingTargetRenderer;

    /// <summary>
    /// reference to Cien (or some other scaled object) to correct y value
    /// </summary>
    public Transform Cien;

    private float scaleMultiplayer;
    private float scale;

    // Use this for initialization
    void Start()
    {
        Refresh();
    }

    /// <summary>
    /// If enabled is false, or scaling has changed at runtime this method should be called
    /// </summary>
    public void Refresh()
    {
        //In case not set up, a default is set up so that function is correct
        if (Perspective.PerspectiveSize.Equals(Vector2.zero))
        {
            Perspective.PerspectiveSize = new Vector2(10, 10);
        }
        if (Perspective.ScalingTargetSize.Equals(Vector2.zero)) //scale in x should also be scale in y, if there was no other setting
        {
            // Both sizes are taken from the parent's x scale, so the multiplier is zero and no
            // shrinking happens until a far size is set.
            Perspective.ScalingTargetSize = new Vector2(ScalingTarget.parent.localScale.x, ScalingTarget.parent.localScale.x);
        }

        // This object carries the near-depth size as its scale, while ScalingTarget's own scale
        // only holds the depth factor.
        transform.localScale = new Vector3(Perspective.ScalingTargetSize.x, Perspective.ScalingTargetSize.x, Perspective.ScalingTargetSize.x);

        // Relative shrink per unit of z, so Update's scale goes linearly from 1 at near depth
        // PerspectiveSize.x to ScalingTargetSize.y / ScalingTargetSize.x at far depth
        // PerspectiveSize.y. Example: sizes (2, 1) and depths (10, 20) give (2-1)/(2*10) = 0.05,
        // so z = 20 yields scale 0.5.
        // Equal near and far depths give no depth range, so no shrinking is applied then.
        scaleMultiplayer = Perspective.PerspectiveSize.y == Perspective.PerspectiveSize.x ? 0f
            : (Perspective.ScalingTargetSize.x - Perspective.ScalingTargetSize.y)
            / (Perspective.ScalingTargetSize.x * (Perspective.PerspectiveSize.y - Perspective.PerspectiveSize.x));

        if (!enabled)
        {
            // A disabled component gets no Update calls, so one pass is run here to apply the new
            // values.
            Update();
        }
    }

    void Update()
    {
        scale = 1 - scaleMultiplayer * (ScalingTarget.position.z - Perspective.PerspectiveSize.x);

        ScalingTarget.localScale = new Vector3(scale, scale, scale);
        Vector3 temp = ScalingTarget.position;
        // The height is copied from Cien every frame, so any y movement of ScalingTarget itself is
        // overwritten.
        temp.y = Cien.position.y;

        ScalingTarget.position = temp;
    }
}

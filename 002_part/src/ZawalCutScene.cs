/*
 * A cutscene that tilts Source to a target Euler x angle over duration seconds with a chosen
 * easing, while nudging two vertices of Source's mesh outward each frame. Start must run before
 * Update, and Update returns false once the rotation has snapped to its end.
 */
using UnityEngine;

public class ZawalCutScene : Cutscene
{
    protected Transform Source;
    protected EaseFloat easeFloatDelegate;
    protected float valueStart;
    protected float valueEnd;
    protected float duration;
    protected float elapsed;

    protected float delta1;
    protected float delta2;

    protected Quaternion qStart;
    protected Quaternion qEnd;

    protected Mesh meshSciany;

    public ZawalCutScene(int id, Transform src, float end, float duration, Ease easeFunction, CutsceneFlags flags) : base(id, flags)
    {
        this.Source = src;
        this.duration = duration;
        this.valueEnd = end;

        meshSciany = src.GetComponent<MeshFilter>().mesh;
        // The Ease value indexes Animate.FloatDelegates, so its order must match that array.
        this.easeFloatDelegate = Animate.FloatDelegates[(int)easeFunction];
    }

    public override void Start()
    {
        elapsed = 0;

        qStart = Source.rotation;
        qEnd = qStart;
        Vector3 eur = qEnd.eulerAngles;
        eur.x = valueEnd;
        // Only the Euler x angle changes; y and z keep Source's starting values.
        qEnd = Quaternion.Euler(eur);

        // Only the x and w quaternion components are eased, and y and z stay as read from Source
        // each frame.
        delta1 = qEnd.x - qStart.x;
        delta2 = qEnd.w - qStart.w;

        IsPlaying = !IsFastForward;

        if (IsFastForward)
            FastForward();
    }

    private void UpdateVerts(float elapsed)
    {
        Vector3[] verts = new Vector3[meshSciany.vertices.Length];
        for (int i = 0; i < meshSciany.vertices.Length; i++)
        {
            float newVx = meshSciany.vertices[i].x;
            float newVy = meshSciany.vertices[i].y;
            float newVz = meshSciany.vertices[i].z;
            verts[i].x = newVx;
            verts[i].y = newVy;
            verts[i].z = newVz;
        }
        // Vertices 0 and 3 each move 0.01 outward on every call, so the shift builds up: after 60
        // frames each has moved 0.6.
        verts[0].x -= 0.01f;
        verts[3].x += 0.01f;
        meshSciany.vertices = verts;
        meshSciany.RecalculateNormals();
    }

    public override void FastForward()
    {
        // Pushing elapsed past duration makes the next Update snap to qEnd and stop.
        elapsed = duration + 1;
    }

    public override bool Update()
    {
        elapsed += Time.deltaTime;

        if (elapsed > duration)
        {
            Source.rotation = qEnd;

            IsPlaying = false;
        }
        else
        {
            UpdateVerts(elapsed);

            Quaternion qRotWork = Source.rotation;

            qRotWork.x = easeFloatDelegate(elapsed, qStart.x, delta1, duration);
            qRotWork.w = easeFloatDelegate(elapsed, qStart.w, delta2, duration);

            Source.rotation = qRotWork;
        }

        return IsPlaying;
    }
}

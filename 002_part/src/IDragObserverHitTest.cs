/*
 * Hit test that takes a position by ref and returns the ObserverCollider found there.
 */
using UnityEngine;

public interface IDragObserverHitTest
{
	ObserverCollider HitTest(ref Vector3 position);
}

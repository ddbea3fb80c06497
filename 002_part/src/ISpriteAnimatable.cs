/*
 * Sprite animation that is stepped by elapsed time, with prev and next links for chaining
 * animatables in a list.
 */
using UnityEngine;

public interface ISpriteAnimatable
{
		bool StepAnim(float time);
		ISpriteAnimatable prev
		{
			get;
			set;
		}
		ISpriteAnimatable next
		{
			get;
			set;
		}
}

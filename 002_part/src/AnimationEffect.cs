/// <summary>
/// The same easing curves as Ease, under the effect names; indexes Animate.FloatDelegates alike.
/// </summary>
public enum AnimationEffect
{
	Linear,
	QuadEaseIn, QuadEaseOut, QuadEaseInOut, QuadEaseOutIn,
	CubicEaseIn, CubicEaseOut, CubicEaseInOut, CubicEaseOutIn,
	QuartEaseIn, QuartEaseOut, QuartEaseInOut, QuartEaseOutIn,
	QuintEaseIn, QuintEaseOut, QuintEaseInOut, QuintEaseOutIn,
	SineEaseIn, SineEaseOut, SineEaseInOut, SineEaseOutIn,
	ExpoEaseIn, ExpoEaseOut, ExpoEaseInOut, ExpoEaseOutIn,
	CircEaseIn, CircEaseOut, CircEaseInOut, CircEaseOutIn,
	ElasticEaseIn, ElasticEaseOut, ElasticEaseInOut, ElasticEaseOutIn,
	BackEaseIn, BackEaseOut, BackEaseInOut, BackEaseOutIn,
	BounceEaseIn, BounceEaseOut, BounceEaseInOut, BounceEaseOutIn
}

/// <summary>
/// The easing curves of Animate.FloatDelegates, in the table's order: Linear, then In, Out, InOut
/// and OutIn of each family.
/// </summary>
public enum Ease
{
	Linear,
	EaseInQuad, EaseOutQuad, EaseInOutQuad, EaseOutInQuad,
	EaseInCubic, EaseOutCubic, EaseInOutCubic, EaseOutInCubic,
	EaseInQuart, EaseOutQuart, EaseInOutQuart, EaseOutInQuart,
	EaseInQuint, EaseOutQuint, EaseInOutQuint, EaseOutInQuint,
	EaseInSine, EaseOutSine, EaseInOutSine, EaseOutInSine,
	EaseInExpo, EaseOutExpo, EaseInOutExpo, EaseOutInExpo,
	EaseInCirc, EaseOutCirc, EaseInOutCirc, EaseOutInCirc,
	EaseInElastic, EaseOutElastic, EaseInOutElastic, EaseOutInElastic,
	EaseInBack, EaseOutBack, EaseInOutBack, EaseOutInBack,
	EaseInBounce, EaseOutBounce, EaseInOutBounce, EaseOutInBounce
}

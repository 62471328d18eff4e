// Stands in for LeanTween's LeanTweenType (the ease curves a tween can use), the values the client names.
public enum LeanTweenType
{
	notUsed,
	linear,
	easeOutQuad,
	easeInQuad,
	easeInCubic,
	easeOutCubic,
	easeInQuart,
	easeOutQuart,
	easeInQuint,
	easeOutQuint,
	easeInOutSine,
	easeInExpo,
	easeOutExpo,
	easeInCirc,
	easeOutCirc,
	easeOutBounce,
	easeInBack,
	easeOutBack,
	punch
}

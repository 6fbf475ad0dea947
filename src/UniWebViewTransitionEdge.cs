/// <summary>
/// Transition edge choices: none, or one of four sides.
/// </summary>
public enum UniWebViewTransitionEdge {
	None,
	Top,
	Left,
	Bottom,
	Right
}

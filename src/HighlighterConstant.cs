/*
 * Applies a constant highlight in the chosen color whenever the component is enabled, and
 * reapplies it when the color is changed in the Inspector.
 */
using UnityEngine;

public class HighlighterConstant : HighlighterInteractive
{
	/// <summary>
	/// Choose constant highlighting color.
	/// </summary>
	public Color color = Color.cyan;

	protected override void OnEnable()
	{
		base.OnEnable();
		// The base call applies see-through first, then the constant highlight turns on at once.
		highlighter.ConstantOnImmediate(color);
	}

	protected override void OnValidate()
	{
		base.OnValidate();
		if (highlighter != null)
		{
			highlighter.ConstantOnImmediate(color);
		}
	}
}

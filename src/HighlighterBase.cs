/*
 * Makes sure a Highlighter component exists on this object and keeps its see-through setting in
 * step with this component's field, both when enabled and when the value is edited in the
 * Inspector.
 */
using UnityEngine;
using HighlightingSystem;

public class HighlighterBase : MonoBehaviour
{
	protected Highlighter highlighter;

	/// <summary>
	/// See through option.
	/// </summary>
	public bool seeThrough = true;

	protected virtual void Awake()
	{
		// Reuses an existing Highlighter or adds one, so highlighter is set before OnEnable uses it.
		highlighter = GetComponent<Highlighter>();
		if (highlighter == null)
		{
			highlighter = gameObject.AddComponent<Highlighter>();
		}
	}

	protected virtual void OnEnable()
	{
		highlighter.seeThrough = seeThrough;
	}

	protected virtual void Start()
	{
	}

	protected virtual void Update()
	{
	}

	protected virtual void OnValidate()
	{
		// OnValidate can run before Awake has set highlighter, so the null check is needed.
		if (highlighter != null)
		{
			highlighter.seeThrough = seeThrough;
		}
	}
}

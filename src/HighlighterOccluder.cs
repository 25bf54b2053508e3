/*
 * Sets the occluder flag on highlighter whenever the component is enabled.
 */
using UnityEngine;

public class HighlighterOccluder: HighlighterBase {
    protected override void OnEnable() {
        base.OnEnable();
        highlighter.occluder = true;
    }
}

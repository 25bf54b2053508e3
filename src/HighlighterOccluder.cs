/*
 * Sets the occluder flag on higliter whenever the component is enabled.
 */
using UnityEngine;

public class HighlighterOccluder: HighlighterBase {
    protected override void OnEnable() {
        base.OnEnable();
        higliter.occluder = true;
    }
}

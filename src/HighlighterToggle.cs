/*
 * Flips the glow forever: Start turns it on, then a coroutine waits a random delay between
 * delayMin and delayMax before each flip, choosing a new random colour on every switch-on.
 */
using System.Collections;
using UnityEngine;

public class HighlighterToggle: HighlighterInteractive {
    public float    delayMin= 1f;
    public float    delayMax= 1f;

    bool    state = false;

    protected override void Start() {
        Toggle();
        StartCoroutine(ToggleRoutine());
    }

    protected override void OnValidate() {
        base.OnValidate();
        if(delayMin< 0) delayMin= 0;
        if(delayMax< 0) delayMax= 0;
        // Keeps the range ordered; for example, 3 and 2 become 2 and 2.
        if(delayMin> delayMax) delayMin= delayMax;
    }

    IEnumerator ToggleRoutine() {
        while(true) {
            yield return new WaitForSeconds(Random.Range(delayMin, delayMax));
            Toggle();
        }
    }

    void Toggle() {
        if(state) {
            highlighter.ConstantOffImmediate();
            state= false;
        } else {
            Color  c= ColorTool.GetColor(Random.value);
            highlighter.ConstantOnImmediate(c);
            state= true;
        }
    }

}

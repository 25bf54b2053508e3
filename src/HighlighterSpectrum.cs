/*
 * Glows through ColorTool colours by advancing a phase t that wraps at 1 each frame.
 */
using UnityEngine;

public class HighlighterSpectrum: HighlighterInteractive {

    public bool    random= true;
    public float   velocity= 0.13f;

	public GameObject movimientosClaw;

    float  t;

    protected override void Awake() {
        base.Awake();
        if(random)
            t= Random.value;
        else
            t= 0;
    }
	
	protected override void Update () {
        base.Update();
        highlighter.ConstantOnImmediate(ColorTool.GetColor(t));
        // Velocity is reassigned after this step, so a speed change takes effect one frame late.
        t+= Time.deltaTime * velocity;
        t%= 1;

		// Below local y 0, the colour cycle runs at 5 instead of 0.13.
		if (movimientosClaw.gameObject.transform.localPosition.y < 0)
		{
			velocity = 5f;
		}
		else
		{
			velocity = 0.13f;
		}  
	}
}

/*
 * Spins this object about its up axis by one degree every physics step.
 */
using UnityEngine;
using DG.Tweening;

public class WawaRotation : MonoBehaviour {
    float _RotationSpeed = 1.0f;
	
    void FixedUpdate()
    {
        //娃娃自动旋转
        transform.Rotate((-Vector3.down) * _RotationSpeed);
    }
}

/*
 * Sets Player.IsCanUp and ClawStay.iswawaUnderGround while a wawa-tagged collider stays in this
 * trigger and LlegadoALaCesta[0] is true.
 */
using UnityEngine;

/// <summary>
/// 爪子控制
/// </summary>
public class ZhuaZi : MonoBehaviour {
    public MovimientosClaw movimientosClaw;
    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("wawa") && movimientosClaw.LlegadoALaCesta [0])
        {
            Player.IsCanUp = true;
            ClawStay.iswawaUnderGround = true;
        }
    }
}

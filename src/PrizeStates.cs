/*
 * Per-object prize data: an id and a price set on each instance.
 */
using UnityEngine;

public class PrizeStates : MonoBehaviour {

    public int PrizeID;
    public int PrizePrice;
}

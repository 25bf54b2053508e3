/*
 * At start, writes each machine type name into the Text on the first child of the matching slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SenceName : MonoBehaviour {

    public List<GameObject> slotOb = new List<GameObject>();
    void Start () {
        for (int i = 0; i < GameInfo.typesName.Count; i++)
        {
            slotOb[i].transform.GetChild(0).GetComponent<Text>().text = GameInfo.typesName[i];
        }
    }
	
	void Update () {
		
	}
}

/*
 * Waits 0.1 s after Start, then sends one HP request to the server, resets TimeManager's timeT to
 * 60 and logs the current HP slider value.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using System.Collections.Generic;

public class HPmanager : MonoBehaviour
{

	void Start()
	{
		StartCoroutine(HPcontrol());
	}

	IEnumerator HPcontrol()
	{

		yield return new WaitForSeconds(0.1f);



		MessageManager.Instance.MSG_C2S_Hp();

		TimeManager.Instance.timeT = 60;
		Debug.Log("MessageManager.Instance.MSG_C2S_Hp();:::  " + MainCreateCam.Instance.HPSlider.value);


	}

}

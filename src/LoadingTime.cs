/*
 * Drives a loading slider and fill image forward by frame time. Awake first builds the doll
 * machine through InstWAWAJI.Instance, so that instance must already be assigned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingTime : MonoBehaviour {

    private static LoadingTime m_Instance;

    private bool isok=true;
    public Slider Sima;
    public Image Sima2;

    public static LoadingTime Instance
    {
        get
        {
            return m_Instance;
        }
    }

	// Use this for initialization
	void Awake () {

        m_Instance = this;

        InstWAWAJI.Instance.CreatDollmachine();
      
    }
	
	// Update is called once per frame
	void Update () {


        // Both values advance by deltaTime each frame, so a 0 to 1 bar fills in about one second.
        Sima.value = Sima.value + Time.deltaTime;
        Sima2.fillAmount = Sima2.fillAmount + Time.deltaTime;

        // isok makes the room join and scene setup at 0.9 run once, even though Update keeps
        // running until the value reaches 1.
        if (Sima.value >= 0.9f && isok)
        {
            isok = false;
            SelectScenceView.Instance.JoionRoom();
            RandomInstance.Instance.StartInstant();
            ToggleEvent.Instance.SignPanel.SetActive(false);
            SelectScenceView.Instance.ControllerCollider();

        }
        // Slider clamps to its maximum, so this exact comparison succeeds once it is reached.
        // Disabling stops further Updates, and DelayDes destroys the object two seconds later.
        if (Sima.value == 1f)
        {
            StartCoroutine(DelayDes());
            enabled = false;
            if (LoginTextManager.Instance.issuccess == 2)
            {
                MainCreateCam.Instance.ShaderGames.SetActive(true);
            }

          
        }
    }


    IEnumerator DelayDes()
    {
        yield return new WaitForSeconds(2);
        Destroy(this.gameObject);
    }
}

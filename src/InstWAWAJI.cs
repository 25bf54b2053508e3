using UnityEngine;


public class InstWAWAJI : MonoBehaviour
{
    private static InstWAWAJI m_Instance;
   
    private GameObject root8, map7, map8, map9, map11,  map12;

    public  GameObject cxx2;
    public GameObject cxx3;

    public static InstWAWAJI Instance
    {
        get { return m_Instance; }
    }


    void Awake()
    {
        m_Instance = this;
       
    }

    public void CreatDollmachine()
    {
        GameObject WAWA = PanelAllManager.Instance.PanelAll[12];
        GameObject WAWACases = GameObject.Find("WaWaJiManager");
        if (GameObject.Find("WAWAJI(Clone)") == null)
        {
            WAWA = Instantiate(WAWA);
            WAWA.transform.SetParent(WAWACases.transform, false);
        }

        root8 = GameObject.Find("WAWAJI(Clone)");
        map7 = root8.transform.Find("feidie_prefab").gameObject;
        map8 = root8.transform.Find("ClawBody").gameObject;
        map9 = root8.transform.Find("CuboMotor").gameObject;
        map11 = root8.transform.Find("ClawBodyTWO").gameObject;
        map12 = root8.transform.Find("Tubos").gameObject;


        if (Player.PlayerScence == 0)
        {


            map7.SetActive(false);
            map8.SetActive(false);
            map9.SetActive(true);
            map11.SetActive(true);
            map12.SetActive(true);

       
        }
        else if (Player.PlayerScence == 1)
        { 
            GameObject WAWA2 = GameObject.Find("WAWAJI(Clone)");
            GameObject m5 = WAWA2.transform.Find("chengbao").gameObject;

            m5.SetActive(true);

            map7.SetActive(true);
            map8.SetActive(true);
            map9.SetActive(false);
            map11.SetActive(false);
            map12.SetActive(false);

        }
        else if (Player.PlayerScence == 2)
        {
            GameObject WAWA1 = GameObject.Find("WAWAJI(Clone)");
            GameObject m6 = WAWA1.transform.Find("haidishijie").gameObject;

            m6.SetActive(true);

            Destroy(cxx2);
            Destroy(cxx3);
            cxx2 = Instantiate(DateManager.Instance.TexiaoPackage[7]);
            cxx3 = Instantiate(DateManager.Instance.TexiaoPackage[7]);
            cxx3.transform.position = new Vector3(4.32f, 0f, -7.92f);
            cxx2.transform.position = new Vector3(-4.25f, 0f, -0f);


            cxx2.transform.SetParent(WAWA1.transform, false);
            cxx3.transform.SetParent(WAWA1.transform, false);

            map7.SetActive(false);
            map8.SetActive(false);

            map9.SetActive(true);
            map11.SetActive(true);
            map12.SetActive(true);
        }

    }

}

/*
 * Builds or reuses a single WAWAJI clone under WaWaJiManager and configures its parts for the
 * scene in Player.PlayerScence. The parts are looked up by child name on each call. Scenes 0 and 2
 * show the CuboMotor, ClawBodyTWO and Tubos set, while scene 1 shows feidie_prefab and ClawBody
 * instead. Scenes 1 and 2 also enable their own scenery child, and scene 2 replaces the two effect
 * instances cxx2 and cxx3. Any other scene value leaves the parts as they are.
 */
using UnityEngine;


public class InstWAWAJI : MonoBehaviour
{
    private static InstWAWAJI m_Instance;
   
    private GameObject dollMachine, feidie, clawBody, cuboMotor, clawBodyTwo,  tubos;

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
        // Checking for an existing clone keeps repeat calls from stacking machines. The machine is
        // then found by name, so it must stay active and keep the (Clone) name.
        if (GameObject.Find("WAWAJI(Clone)") == null)
        {
            WAWA = Instantiate(WAWA);
            WAWA.transform.SetParent(WAWACases.transform, false);
        }

        dollMachine = GameObject.Find("WAWAJI(Clone)");
        feidie = dollMachine.transform.Find("feidie_prefab").gameObject;
        clawBody = dollMachine.transform.Find("ClawBody").gameObject;
        cuboMotor = dollMachine.transform.Find("CuboMotor").gameObject;
        clawBodyTwo = dollMachine.transform.Find("ClawBodyTWO").gameObject;
        tubos = dollMachine.transform.Find("Tubos").gameObject;


        if (Player.PlayerScence == 0)
        {


            feidie.SetActive(false);
            clawBody.SetActive(false);
            cuboMotor.SetActive(true);
            clawBodyTwo.SetActive(true);
            tubos.SetActive(true);

       
        }
        else if (Player.PlayerScence == 1)
        { 
            GameObject wawaji = GameObject.Find("WAWAJI(Clone)");
            GameObject chengbao = wawaji.transform.Find("chengbao").gameObject;

            chengbao.SetActive(true);

            feidie.SetActive(true);
            clawBody.SetActive(true);
            cuboMotor.SetActive(false);
            clawBodyTwo.SetActive(false);
            tubos.SetActive(false);

        }
        else if (Player.PlayerScence == 2)
        {
            GameObject wawaji = GameObject.Find("WAWAJI(Clone)");
            GameObject haidishijie = wawaji.transform.Find("haidishijie").gameObject;

            haidishijie.SetActive(true);

            // Destroying the previous pair first means calling this again in scene 2 still leaves
            // only one pair of effects.
            Destroy(cxx2);
            Destroy(cxx3);
            cxx2 = Instantiate(DateManager.Instance.TexiaoPackage[7]);
            cxx3 = Instantiate(DateManager.Instance.TexiaoPackage[7]);
            cxx3.transform.position = new Vector3(4.32f, 0f, -7.92f);
            cxx2.transform.position = new Vector3(-4.25f, 0f, -0f);


            // With worldPositionStays false, the positions just set become local offsets inside
            // the machine. For example, cxx3 ends at (4.32, 0, -7.92) relative to WAWAJI.
            cxx2.transform.SetParent(wawaji.transform, false);
            cxx3.transform.SetParent(wawaji.transform, false);

            feidie.SetActive(false);
            clawBody.SetActive(false);

            cuboMotor.SetActive(true);
            clawBodyTwo.SetActive(true);
            tubos.SetActive(true);
        }

    }

}

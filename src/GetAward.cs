/*
 * Fills two scroll lists from data that other managers have already fetched. GetMoppetListFromSQL
 * turns the InquiryManager.MopptGet counts into MoppetList items. GetRecord, called from Start,
 * turns RecordManager's parallel catch-record lists into RecordList items. GetMoppetList and
 * GetRecordList switch which of the two views is visible.
 */
using protobuf;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GetAward : MonoBehaviour {


    private static GetAward m_Instance;


    private GetToggleMgr getToggleMgr;


    public GameObject WawaListImage;

    public GameObject RecordImage;

    public GameObject MoppetBG;

    public GameObject RecordBG;

    public List<Image> ScenceImage = new List<Image>();

    public List<Image> WinORLoseImage = new List<Image>();

    public Transform Moppetcontent;

    public PrefAbsView prefAbsView;


    public Transform Recordcontent;

    private RecordList record;

    public static GetAward Instance
    {
        get
        {
            return m_Instance;
        }
    }

    void Awake()
    {
        m_Instance = this;
    }

    // Use this for initialization
    void Start () {
        GetRecord();
	}



    public void GetMoppetListFromSQL()
    {
        Sprite m_Sprite;
        // The list index is the doll type; it selects both the EmailAwardImage sprite and the
        // wawaName entry. Zero counts and indexes of 16 or more get no item. For example, MopptGet
        // {0, 3} yields one item, for type 1, showing 3.
        for (int i = 0; i < InquiryManager.Instance.MopptGet.Count; i++)
        {
            if (InquiryManager.Instance.MopptGet[i] != 0&&i<16)
            {
             

                GameObject m_Prefab = GameObject.Instantiate(Resources.Load<GameObject>("Prefab/MoppetList"));

                prefAbsView = m_Prefab.GetComponent<PrefAbsView>();
                prefAbsView.WaWaType.text = i.ToString();
                // Appending the index gives each clone a unique name, such as MoppetList(Clone)1.
                // The Find paths below rely on that name, and they resolve because the item is
                // still a root object until it is parented.
                m_Prefab.name = m_Prefab.name + i;

                m_Sprite = DateManager.Instance.EmailAwardImage[i];


                GameObject.Find(m_Prefab.name + "/Moppet").GetComponent<Image>().sprite = m_Sprite;
                GameObject.Find(m_Prefab.name + "/MoppetName").GetComponent<Text>().text = GameInfo.wawaName[i];
                GameObject.Find(m_Prefab.name + "/MoppetCount").GetComponent<Text>().text = InquiryManager.Instance.MopptGet[i].ToString();

                m_Prefab.transform.SetParent(Moppetcontent, false);
            }

        }


        // Clearing consumes the counts, so a second call without a new award reply adds no items.
        InquiryManager.Instance.MopptGet.Clear();
    }




    public void GetMoppetList()
    {
        WawaListImage.SetActive(true);
        MoppetBG.SetActive(true);
        RecordBG.SetActive(false);
        RecordImage.SetActive(false);
    }

    public void GetRecordList()
    {
        WawaListImage.SetActive(false);
        MoppetBG.SetActive(false);
        RecordBG.SetActive(true);
        RecordImage.SetActive(true);
    }



    public void GetRecord()
    {
        // CatchTime, ScenceType, BABYTYPE, Money and WINorLose are read at the same index, so they
        // must be equal in length and aligned per record.
        for (int i = 0; i < RecordManager.Instance.CatchTime.Count; i++)
        {
            GameObject RecordFrefab = Resources.Load<GameObject>("Prefab/RecordList");

            if (RecordManager.Instance.CatchTime.Count != 0)
            {
                GameObject recordItem = GameObject.Instantiate(RecordFrefab);

                recordItem.transform.SetParent(Recordcontent, false);

                record = recordItem.GetComponent<RecordList>();

            }

            // Scene types 0 to 2 pick the matching ScenceImage sprite; any other value keeps the
            // prefab's sprite.
            switch (RecordManager.Instance.ScenceType[i])
            {
                case 0:
                    record.SceneName.sprite = ScenceImage[0].sprite;
                    break;
                case 1:
                    record.SceneName.sprite = ScenceImage[1].sprite;
                    break;
                case 2:
                    record.SceneName.sprite = ScenceImage[2].sprite;
                    break;
                default:
                    break;
            }



            record.MoppetName.text = GameInfo.wawaName[RecordManager.Instance.BABYTYPE[i]]+"";

            // The cost is shown as a negative, so Money 20 displays -20.
            record.MoppetValue.text = "-" + RecordManager.Instance.Money[i];

            record.GetTime.text = RecordManager.Instance.CatchTime[i];


            // A WINorLose of 0 selects WinORLoseImage[0]; every other value selects
            // WinORLoseImage[1].
            if (RecordManager.Instance.WINorLose[i] == 0)
            {
                record.GetRecord.sprite = WinORLoseImage[0].sprite;
            }
            else
            {
                record.GetRecord.sprite = WinORLoseImage[1].sprite;
            }
        }
    }
}

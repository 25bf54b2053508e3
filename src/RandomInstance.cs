/*
 * Places prizes at the current scene's spawn points and later returns them to the pool.
 * StartInstant picks the point parent from Player.PlayerScence and spawns the prefab named by
 * GMlist[Player.PlayerWaWaType] from PoolControl at each point. It prices each prize through
 * GameInfo.wawanamesMoney and records points in TargetPos and prizes in Shiliwawa. WawaOnDestroy
 * walks Shiliwawa and hands each prize to PoolManger, so it must follow StartInstant.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomInstance : MonoBehaviour
{
    private static RandomInstance m_Instance;
    public Transform wawa;
    public Transform Moppetv;
    private GameObject prize;
    private Vector3 pos3;
    private float posx, posy, posz;
    public List<GameObject> GMlist = new List<GameObject>();
    public List<GameObject> Shiliwawa = new List<GameObject>();
    public List<Transform> TargetPos = new List<Transform>();
    public List<Vector3> TargetPoss = new List<Vector3>();
    /// <summary>
    /// Scenes 0 and 2 use the first 7 children of GenericPoint, and scene 1 uses the first 15 of
    /// castleGenericPoint; each parent needs at least that many children for GetChild.
    /// </summary>
    private int wawaCreateNumA = 7;
    private int wawaCreateNumB = 15;
    public static RandomInstance Instance
    {
        get
        {
            return m_Instance;
        }
    }
    private void Awake()
    {
        m_Instance = this;
    }
    public void StartInstant()
    {
        // Integer Random.Range excludes its upper bound, so this is always 2 prizes per point.
        int prizesPerPoint = Random.Range(2, 3);
        Shiliwawa.Clear();
        TargetPos.Clear();
        if (Player.PlayerScence == 0 || Player.PlayerScence == 2)
        {
            wawa = GameObject.Find("GenericPoint").GetComponent<Transform>();
            for (int i = 0; i < wawaCreateNumA; i++)
            {
                Moppetv = wawa.GetChild(i).GetComponent<Transform>();
                TargetPos.Add(Moppetv);
                for (int j = 0; j < prizesPerPoint; j++)
                {
                    // Offsets grow with each prize: the first lands at (-0.5, +0.5, 0) from the
                    // point and the second at (-1, +1, 0), so the pair stacks diagonally.
                    posx -= 0.5f;
                    posy += 0.5f;
                    prize = PoolControl.Instance.Spawn(GMlist[Player.PlayerWaWaType].name, this.transform, false);
                    // The price is looked up by the PrizeID already set on the pooled object's
                    // PrizeStates, not by the loop index.
                    prize.GetComponent<PrizeStates>().PrizePrice = GameInfo.wawanamesMoney[prize.GetComponent<PrizeStates>().PrizeID];
                    prize.transform.position = new Vector3(Moppetv.transform.position.x + posx, Moppetv.transform.position.y + posy, Moppetv.transform.position.z + posz);
                    prize.transform.eulerAngles = new Vector3(0, 0, 0);
                    // SetParent keeps world position by default, so moving the prize from this
                    // spawner to the point leaves the placement above intact.
                    prize.transform.SetParent(Moppetv);
                    Shiliwawa.Add(prize);
                }
                posx = 0;
                posy = 0;
                posz = 0;
            }
        }
        else if (Player.PlayerScence == 1)
        {
            wawa = GameObject.Find("castleGenericPoint").GetComponent<Transform>();
            for (int i = 0; i < wawaCreateNumB; i++)
            {
                Moppetv = wawa.GetChild(i).GetComponent<Transform>();
                TargetPos.Add(Moppetv);
                // One prize per point, always at (-0.5, +0.5, 0), because the offsets go back to
                // zero at the end of every pass.
                posx -= 0.5f;
                posy += 0.5f;
                prize = PoolControl.Instance.Spawn(GMlist[Player.PlayerWaWaType].name, this.transform, false);
                prize.GetComponent<PrizeStates>().PrizePrice = GameInfo.wawanamesMoney[prize.GetComponent<PrizeStates>().PrizeID];
                prize.transform.position = new Vector3(Moppetv.transform.position.x + posx, Moppetv.transform.position.y + posy, Moppetv.transform.position.z + posz);
                // These three pooled clones are turned 90 degrees about x, and every other prize
                // stands upright.
                if (prize.name == "mini_prefab(Clone)" || prize.name == "shiwuC_prefab(Clone)" || prize.name == "shoubiao_prefab(Clone)")
                {
                    prize.transform.eulerAngles = new Vector3(90, 0, 0);
                }
                else
                {
                    prize.transform.eulerAngles = new Vector3(0, 0, 0);
                } prize.transform.SetParent(Moppetv);
                Shiliwawa.Add(prize);
                posx = 0;
                posy =0;
                posz = 0;
            }
        }
    }
    public void WawaOnDestroy()
    {
        for (int i = 0; i < Shiliwawa.Count; i++)
        {
            PoolManger.Instance.HideObj(Shiliwawa[i]);
        }
    }
}

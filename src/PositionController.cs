/*
 * Scrolls its children upward in a loop that slows to a stop and then settles the child nearest y
 * = 0 onto it. Awake collects the children in order. Each frame, Move shifts them all by speed,
 * and ResetPos moves one child that has passed y = 100 to 100 below the current last child.
 * OnEnable sets speed to 40 and starts the slowdown at once, so every enable plays one spin and
 * settle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PositionController : MonoBehaviour
{
    private Transform lastSprite;
    private int indexResetPos;
    private int indexMove;
    public float speed;

    public List<Transform> sprites = new List<Transform>();
    private void Awake()
    {
        GetAll();
    }
    private void OnEnable()
    {
        StartMave();
        StopMove();
    }
    void Update()
    {
        Move();
        ResetPos();
    }
    void GetAll()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            sprites.Add(transform.GetChild(i));
        }
        // Needs at least one child; with none, indexing sprites fails here.
        lastSprite = sprites[sprites.Count - 1];
    }
    void StartMave()
    {
        speed = 40;
    }
    void Move()
    {
        indexMove = 0;  //循环实现移动
        while (indexMove < sprites.Count)
        {
            // The step is speed per frame and is not scaled by frame time, so the scroll rate
            // follows the frame rate.
            sprites[indexMove].transform.localPosition = new Vector3(sprites[indexMove].transform.localPosition.x,
                sprites[indexMove].transform.localPosition.y,
                sprites[indexMove].transform.localPosition.z) + new Vector3(0, 1, 0) * speed;

            ++indexMove;
        }
    }

    void ResetPos()
    {
        // Only the child at indexResetPos is checked, cycling through the list in order, so at
        // most one child is recycled per frame.
        if (sprites[indexResetPos].localPosition.y > 100)
        {
            sprites[indexResetPos].localPosition = new Vector3(lastSprite.localPosition.x, lastSprite.localPosition.y - 100,
               lastSprite.localPosition.z);
            lastSprite = sprites[indexResetPos];
            indexResetPos++;
            if (indexResetPos >= sprites.Count)
            {
                indexResetPos = 0;
            }
        }
    }
    void StopMove()
    {
        if (speed < 10)
        {
            return;
        }
        StartCoroutine(SlowDown(0.5f));
    }
    IEnumerator SlowDown(float del)
    {
        // Speed drops by 0.5 every 0.1 s, so from 40 it takes 80 steps, about 8 seconds, before
        // ReturnZero starts.
        while (speed > 0)
        {
            yield return new WaitForSeconds(0.1F);
            speed -= del;
            if (speed <= 0)
            {
                StartCoroutine(ReturnZero());
            }
        }
    }

    /// <summary>
    /// 归零，调整位置使按钮处与底座中心
    /// </summary>
    /// <returns></returns>
    IEnumerator ReturnZero()
    {
        float dis = sprites[0].localPosition.y;
        int id = 0;
        for (int i = 1; i < sprites.Count; i++)
        {

            // Picks the child closest to y = 0; dis keeps that child's signed offset.
            if (Mathf.Abs(sprites[i].localPosition.y) < Mathf.Abs(dis))
            {
                dis = sprites[i].localPosition.y;
                id = i;

            }
        }
        // Everything moves by a hundredth of the initial offset per step: with dis = 20 each step
        // is 0.2, and the loop below keeps stepping until the child reaches or passes 0.
        while (Mathf.Abs(sprites[id].localPosition.y) > 0.5f)
        {
            yield return new WaitForSeconds(0.001F);

            for (int i = 0; i < sprites.Count; i++)
            {
                sprites[i].localPosition -= new Vector3(0, dis / 100, 0);
            }
        }

        if (dis<0)
        {
            while (sprites[id].localPosition.y < 0)
            {
                yield return new WaitForSeconds(0.001F);

                for (int i = 0; i < sprites.Count; i++)
                {
                    sprites[i].localPosition -= new Vector3(0, dis / 100, 0);
                }
            }
        }
        else
        {
            while (sprites[id].localPosition.y >0)
            {
                yield return new WaitForSeconds(0.001F);

                for (int i = 0; i < sprites.Count; i++)
                {
                    sprites[i].localPosition -= new Vector3(0, dis / 100, 0);
                }
            }
        }
    }
}

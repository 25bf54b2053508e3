/*
 * Static lookup tables shared game-wide: display names for machine types, rooms, dolls and daily
 * tasks, plus doll prices, per-doll progress lists and minimap rotations. Entries are matched by
 * index, so tables that describe the same dolls must keep the same order and length.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameInfo : MonoBehaviour
{
    /// <summary>
    /// Three entries; SenceName writes one into each of its slots, so it needs at least this many
    /// slots.
    /// </summary>
    public static List<string> typesName = new List<string>()
    {
        "普通娃娃机",
        "飞碟娃娃机",
        "海底娃娃机"
    };

    public static List<string> roomName = new List<string>()
    {
        "房间0",
        "房间1",
        "房间2",
        "房间3",
        "房间4",
        "房间5",
        "房间6",
        "房间7",
        "房间8",
        "房间9",
        "房间10",
        "房间11",
        "房间12",
        "房间13",
        "房间14",
        "房间15"
    };

    /// <summary>
    /// 16个娃娃的名字
    /// </summary>
    public static List<string> wawaName = new List<string>()
    {
        "双子芭比",
        "米妮",
        "蓝色手表",
        "米奇书包",
        "水手维尼",
        "饮水时光",
        "飞行米奇",
        "紫色书包",
        "呆河马",
        "皮卡丘",
        "史迪仔",
        "轻松熊",
        "轻松熊",
        "脂肪君",
        "脂肪君",
        "脂肪君",
    };
    /// <summary>
    /// 每日任务名称
    /// </summary>
    public static List<string> TaskList = new List<string>()
    {
        "抓中双子芭比*2",
        "抓中迷你鼠*2",
        "抓中蓝色手表*2",
        "抓中米奇书包*2",
        "抓中水手维尼*2",
        "抓中饮水时光*2",
        "抓中飞行米奇*2",
        "抓中紫色书包*2",
        "进行1次游戏",
        "进行5次游戏",
        "进行10次游戏",
        "抓中1个娃娃",
        "抓中3个娃娃"
    };
    //8个娃娃的价格
    public static int[] wawanamesMoney = new int[8] { 30, 75, 50, 65, 40, 100, 120, 85 };
    //16个娃娃的价格，每进入一个进程就=0;保存进程最大当前状态
    public static int[] ChargeMoney = new int[] { 550, 850, 750, 760, 720, 1150, 1410, 900, 350, 300,300,200,200,60,60,60 };
    /// <summary>
    /// These three lists hold eight values each, parallel by index; current progress starts at 0
    /// and current position at 1.
    /// </summary>
    public static List<int> wawaRangeInitlist = new List<int>() { 2, 6, 4, 5, 3, 8, 9, 7 };//进程表
    public static List<int> wawaCurrentJushulist = new List<int>() { 0,0,0,0,0,0,0,0 };//进程状态表
    public static List<int> wawaRangeCurrentlist = new List<int>() { 1, 1, 1, 1, 1, 1, 1, 1 };//实际位置表
    
    /// <summary>
    /// Four Z angles 90 degrees apart; the claw table below uses the same Z steps with X at 90
    /// instead of 180.
    /// </summary>
    public static List<Vector3> FeiDieMinimaoRotate = new List<Vector3>()//飞碟小地图的真实位置
    {
        new Vector3(180, 0, 0),
        new Vector3(180, 0, -90),
        new Vector3(180, 0, -180),
        new Vector3(180,0,-270)
    };
    public static List<Vector3> ClawMinimaoRotate = new List<Vector3>()//抓娃娃的
    {
        new Vector3(90, 0, 0),
        new Vector3(90, 0, -90),
        new Vector3(90, 0, -180),
        new Vector3(90, 0, -270)
    };
    /// <summary>
    /// 抓娃娃主界面红包大世界
    /// </summary>
    public static List<string> WaWaTypwList = new List<string>() { };
    /// <summary>
    /// 抓中娃娃的数量
    /// </summary>
    public static List<string> Wawanumber = new List<string>() { };
}

using UnityEngine;
//panel名字
public enum PanelType
{
    /// <summary>
    /// 登录界面
    /// </summary>
    LoginPanel,

    /// <summary>
    /// 主页
    /// </summary>
    MainPanel,


    /// <summary>
    /// 踩娃娃
    /// </summary>
    MoppetPanel,
    HandTextPanel,


    HandTextPanelPanel,

    RechargerPanel,
    /// <summary>
    /// 规则
    /// </summary>
    RulePanel,

    /// <summary>
    /// 游戏结束
    /// </summary>
    DefeatPanel,

    /// <summary>
    /// 缺少的奖池
    /// </summary>
    AwardEmptyPanel,


    MoppetListPanel,
    /// <summary>
    /// 我的收货地址
    /// </summary>
    AddAddressPanel,

    AdressPanel,


    ScenceSelectPanel,

    GetMoppetPanel,
    DisMoppetPanel,


    /// <summary>
    /// 过场界面
    /// </summary>
    LoadingPanel,

    /// <summary>
    /// 获取奖品成功界面
    /// </summary>
    VictoryPanel,
    /// <summary>
    /// 排行
    /// </summary>
    RankingPanel,




    /// <summary>
    /// 土豪榜
    /// </summary>
    RankTUHaoPanel,
    /// <summary>
    /// 高手榜
    /// </summary>
    RankGaoshouPanel,

    SaomaPanel,


    MedalPanel,



    SignInPanel,


    PersonalInfoPanel,



    SpoilsPanel,


    MyFriendPanel,

    ARPanel,

    GoldCoinExchangePanel,

    PassageLoginPanel,


    StorePanel,

    AchievementPanel,

    ExchangePanel,

    WriteAdsPanel,

    ConfirmPanel,


    ActivityP,
    InviteFriendP,
    LeftPanel,
    RightPanel,
}

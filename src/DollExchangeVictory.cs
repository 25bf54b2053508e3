/*
 * Hides the exchange-success panel when its close action is called.
 */
using UnityEngine;

/// <summary>
/// 兑换成功面板，负责关闭物体
/// </summary>
public class DollExchangeVictory : MonoBehaviour {

    public void DeletePanel() {
        gameObject.SetActive(false);
    }
}

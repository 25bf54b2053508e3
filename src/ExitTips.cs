/*
 * Quits the application or hides this prompt, depending on which button handler fires.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ExitTips : MonoBehaviour
{

    public void OKExitClick()
    {
        Application.Quit();
    }

    public void DELET()
    {
        gameObject.SetActive(false);
    }

}

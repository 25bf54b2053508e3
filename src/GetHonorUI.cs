/*
 * Level-up popup whose images are set by the claim reply handler right after it is instantiated.
 * On Start, it also updates the achievement panel's medal and title to the current honor level,
 * then destroys itself after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GetHonorUI : MonoBehaviour
{
    public Image minhonoricon;
    public Image maxhonoricon;
    public Image minhonorText;
    public Image maxhonorText;
    public Button closegethonorBtn;

    public List<Image> GethonorImagelist = new List<Image>();
    public List<Image> GethonorNameImagelist = new List<Image>();
    public void DisAppear()
    {
        Destroy(gameObject);
    }
    void Start()
    {
        AchievementManager.Instance.MedalPamel.sprite = AchievementManager.Instance.Temphonor[DateManager.honorMlevel].sprite;
        AchievementManager.Instance.titleImageHonorA.sprite = AchievementManager.Instance.TemphonorNameImagelist[DateManager.honorMlevel].sprite;
        Invoke("DisAppear", 2);
    }
}

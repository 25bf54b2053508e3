/*
 * UI helpers shared by the screens: UIParent is the UI root (the object named Canvas) that every
 * panel is parented to, and CreatUIPanel puts a new copy of the panel prefab named after a
 * PanelType under it.
 */
using UnityEngine;

public class Tools
{
    public static Transform UIParent
    {
        get { return GameObject.Find("Canvas").transform; }
    }

    public static GameObject CreatUIPanel(PanelType panelType)
    {
        GameObject panel = Object.Instantiate(Resources.Load<GameObject>("Prefab/" + panelType));
        panel.transform.SetParent(UIParent, false);
        return panel;
    }
}

/*
 * Moves UI selection through this object's children with the Tab key, wrapping from the last child
 * back to the first. The child map and the current EventSystem are captured once in Start, and
 * Update uses them on each frame. Exit quits the application after a two-second delay.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class XMInput : MonoBehaviour {

    EventSystem system;
     Dictionary<int,GameObject> dicObj;
    int index;
    // Use this for initialization
    void Start () {
        system = EventSystem.current;
       
        dicObj = new Dictionary<int,GameObject>();


        index = 0;
        // Keys are child indices in sibling order, so Tab follows the hierarchy order.
        for (int i = 0; i < transform.childCount; i++)
        {
            dicObj.Add(i, transform.GetChild(i).gameObject);
        }

        GameObject a;
        // With no children, TryGetValue yields null and nothing is selected.
        dicObj.TryGetValue(index, out a);

        system.SetSelectedGameObject(a, new BaseEventData(system));
    }
	
	// Update is called once per frame
	void Update () {

        // Tab is ignored while nothing is selected.
        if (system.currentSelectedGameObject != null)
        {
            
               if (Input.GetKeyDown(KeyCode.Tab))
               {
                   GameObject current = system.currentSelectedGameObject;
                 // For example, with 3 children and child 2 selected, index becomes 3 and wraps to
                 // 0. If the selection is not a child, index keeps its last value.
                 foreach (KeyValuePair<int, GameObject> pair in dicObj)
                  {
                       if (pair.Value == current)
                        {
                           index = pair.Key + 1;
                        if (index == dicObj.Count)
                        {
                            index = 0;
                        }
                          break;
                       }
                   }
                GameObject a;

                 dicObj.TryGetValue(index, out a);
                   system.SetSelectedGameObject(a, new BaseEventData(system));
                 Debug.LogError(a);
                }
           

        } 

        if (Input.GetKeyDown(KeyCode.Menu))
        {
          
            
        }

    }

    public void Login()
    {
    }


    public void Info()
    {
    }
    public void Exit()
    {
        // Invoke finds quit by its name string, so renaming quit stops the delayed exit.
        Invoke("quit", 2);
    }


    void quit()
    {
        Application.Quit();
    }


    public void pay()
    {
        
    }
}

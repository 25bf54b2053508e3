/*
 * Declares a contract for objects that can be spawned and un-spawned.
 */
using UnityEngine;

public interface IControl
{


    void Spawn();
    void UnSpwan();

}

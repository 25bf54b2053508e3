using UnityEngine;

public class LightEffet : MonoBehaviour
{

    public float zspeed = 10f;
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.back * zspeed * Time.deltaTime);
    }
}

using UnityEngine;

public class effectrotate : MonoBehaviour {
    public float speed=100f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(Vector3.back * speed * Time.deltaTime);//zhuan
	}
}

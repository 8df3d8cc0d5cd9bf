/*
 * Shows a wrong-way warning while this object faces more than 90 degrees away from the forward
 * direction of the last trigger tagged "point" it entered. Nothing is shown or hidden until the
 * first such checkpoint is reached.
 */
using UnityEngine;

public class checkDirection : MonoBehaviour {

    bool wrongWay;
    GameObject lastCheckPoint;
    
    public GameObject wrongWayText;
	// Use this for initialization
	void Start () {
        wrongWay = false;
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "point")
        {
            lastCheckPoint = other.gameObject;
        }
    }
	// Update is called once per frame
	void Update () {
        if(lastCheckPoint != null)
        {
            int angle = Mathf.RoundToInt(Vector3.Angle(lastCheckPoint.transform.forward, transform.forward));
            if(angle > 90)
            {
                wrongWayText.SetActive(true);
            }
            else
            {
                wrongWayText.SetActive(false);   
            }
        }
	}
}

/*
 * When an object tagged "dumTrain" enters, it is hidden and a level-specific train is shown:
 * DTrain for levels 2, 5 and 7, Trains[1] for 3 and 8, and Trains[2] for 6.
 */
using UnityEngine;

public class showTrain : MonoBehaviour
{
    public GameObject DTrain;
    public GameObject[] Trains;
    public Collider col;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "dumTrain")
        {
            other.gameObject.SetActive(false);

            if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 2 || PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 5 || PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 7)
            {
                DTrain.SetActive(true);
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 3 || PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 8)
            {
                Trains[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 6)
            {
                Trains[2].SetActive(true);
            }

            // For every level, col is passed straight to PakingPoint's collisionDetector trigger
            // handler, as if col had entered it.
            GameObject.Find("PakingPoint").GetComponent<collisionDetector>().OnTriggerEnter(col);
        }
    }
    void Update()
    {

    }
}

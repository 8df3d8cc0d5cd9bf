/*
 * Counts road roller passes over cement trigger strips. The first time a "Colliders" object whose
 * root is named RoadRoller enters this strip, it raises the shared cementScale, lowers sandScale
 * and increments countColliders. On every third counted pass, it switches on three sibling objects
 * one second apart.
 */
using UnityEngine;
using System.Collections;

public class makeCementTexture : MonoBehaviour
{
    
    bool once, once1;
    int count;

    trackGameObjects MainScript;

    // Use this for initialization
    void Start()
    {
        count = 0;
        
        MainScript = GameObject.Find("Track").GetComponent<trackGameObjects>();
        
        once = false;
    }

    private IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Colliders" && other.transform.root.gameObject.name == "RoadRoller" && !once)
        {
            
            once = true;
            GameManager.Instance.countColliders++;
            if (GameManager.Instance.cementScale < 3)
            {
                GameManager.Instance.cementScale += 0.2f;

            }
            if (GameManager.Instance.sandScale > 0)
            {
                GameManager.Instance.sandScale -= 0.1f;

            }
            // For example, countColliders 6 gives div 2 and turns on children 6, 7 and 8, so the
            // parent needs its children laid out in matching groups of three.
            int div = GameManager.Instance.countColliders / 3;

            if (GameManager.Instance.countColliders % 3 ==0)
            {
                for (int i = 0; i < 3; i++)
                {
                    gameObject.transform.parent.gameObject.transform.GetChild((div * 3) + i).gameObject.SetActive(true);
                    yield return new WaitForSeconds(1f);
                }
                
            }

        }
        }

        // Update is called once per frame
        void Update()
    {
       
    }
}

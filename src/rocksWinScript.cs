using UnityEngine;
public class rocksWinScript : MonoBehaviour
{
    private collisionDetector winScript;
    private trackGameObjects mainScript;
    // Start is called before the first frame update
    void Start()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
        winScript = FindObjectOfType<collisionDetector>();
    }
    //every rock that enters the trigger is counted once and then untagged
    void OnTriggerEnter(Collider other){
        if(other.gameObject.tag == "rock"){
            // The tag is cleared before counting, so the same rock entering again no longer
            // matches "rock" and adds nothing.
            other.gameObject.tag = "Untagged";
            GameManager.Instance.countRocks++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

/*
 * When an object named "Colliders" enters this trigger and GameManager's stopRePos is still false,
 * the vehicle named by FirstCarname snaps to Pos and rot. For levels 1, 2, 3, 4 and 8, read from
 * PlayerPrefs under trackGameObjects.currentLevel, reposTruck then passes physics control to the
 * vehicle named by SecondCarName, slides "button5" and sets stopRePos.
 */
using UnityEngine;

public class repositionVehicle : MonoBehaviour
{
    public Vector3 Pos, rot;
    public string FirstCarname, SecondCarName;

    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        // Because reposTruck sets stopRePos, the snap and handoff happen only on the first
        // qualifying entry.
        if (other.gameObject.name == "Colliders" && !GameManager.Instance.stopRePos)
        {
            GameObject.Find(FirstCarname).transform.localPosition = new Vector3(Pos.x, Pos.y, Pos.z);
            GameObject.Find(FirstCarname).transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);

            // Other levels still snap the first vehicle but skip the handoff, so stopRePos stays
            // false and a later entry snaps it again.
            if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 1)
            {
                reposTruck("Industrial_Bag_Slab_1", "Pick Slab");
                GameObject.Find("arrowPoint51").GetComponent<MeshRenderer>().enabled = true;
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 2)
            {
                reposTruck("Model_Trucks_Flatbed1", "Pick Slab");
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 3)
            {
                reposTruck("Industrial_Pallet_Stack_340", "Pick Cement Pack");
                GameObject.Find("arrowPoint51").GetComponent<MeshRenderer>().enabled = true;
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 4)
            {
                reposTruck("Brick6", "Pick Bricks");
                GameObject.Find("arrowPoint51").GetComponent<MeshRenderer>().enabled = true;
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 8)
            {
                reposTruck("Industrial_Bag_Stack_80", "Pick Slabs");
                GameObject.Find("arrowPoint51").GetComponent<MeshRenderer>().enabled = true;
            }
        }
    }

    void reposTruck(string target, string tarText)
    {

        // A kinematic body ignores forces, so the first vehicle freezes in place while the second
        // starts responding to physics.
        GameObject.Find(FirstCarname).GetComponent<Rigidbody>().isKinematic = true;
        GameObject.Find(SecondCarName).GetComponent<Rigidbody>().isKinematic = false;

        // Slides button5 linearly to local x 4 over one second.
        iTween.MoveTo(GameObject.Find("button5"), iTween.Hash("x", 4.0f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));

        GameManager.Instance.stopRePos = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

using UnityEngine;

/// <summary>
/// The spin runs at 20 * 20 = 400 degrees per second, scaled by frame time so the speed doesn't
/// depend on frame rate; z turns the opposite way.
/// </summary>
public class rotater : MonoBehaviour
{
    //a public enum representing the axis of rotation for the object
    public enum objRotation { x, y, z };
    public objRotation objAxis;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //if the chosen axis is x
        if(objAxis == objRotation.x)
        {
            //rotate the object on the x-axis
            transform.Rotate(Time.deltaTime * 20f * 20, 0, 0);
        }
        //if the chosen axis is y
        else if (objAxis == objRotation.y)
        {
            //rotate the object on the y-axis
            transform.Rotate(0, Time.deltaTime * 20f * 20, 0);
        }
        else if (objAxis == objRotation.z)
        {
            //rotate the object on the z-axis
            transform.Rotate(0,0, Time.deltaTime * -20f * 20);
        }
    }
}

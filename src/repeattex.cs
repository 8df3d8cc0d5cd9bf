using UnityEngine;

public class repeattex : MonoBehaviour
{
    public float scrollSpeed;
    public float offset;
    public Renderer rend;

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Offset grows with elapsed time, so scrollSpeed 0.5 gives offset 5 after 10 seconds.
        offset = Time.time * scrollSpeed;

        rend.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
    }


}

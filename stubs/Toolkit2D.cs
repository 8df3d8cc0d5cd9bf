// Plain stand-in for 2D Toolkit (tk2dTextMesh, tk2dSprite, tk2dClippedSprite, tk2dButton): the
// members that the scripts set and read. Nothing is drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
    public Color color = Color.white;
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = Color.white;
}

public class tk2dClippedSprite : tk2dSprite
{
    public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dButton : MonoBehaviour { }

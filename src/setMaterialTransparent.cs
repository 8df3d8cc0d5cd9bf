/*
 * Fades this object in each time it is enabled. Every material is switched to alpha blending and
 * made invisible, then faded to full opacity over 1 s starting 0.1 s later. One second after that,
 * the materials are switched back to opaque blending.
 */
using UnityEngine;

public class setMaterialTransparent : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}

    void OnEnable()
    {
        startTransparent();
        Invoke("showMesh", 0.1f);
    }

    void showMesh()
    {
        iTween.FadeTo(gameObject, 1, 1f);
        Invoke("setMaterialOpaque", 1f);
    }

    void startTransparent()
    {
        setMatTransparent();
        // A zero duration sets alpha to 0 immediately.
        iTween.FadeTo(gameObject, 0f, 0f);
    }

    /// <summary>
    /// Alpha-blend setup: source alpha over one minus source alpha, depth writes off so objects
    /// behind show through, and render queue 3000, Unity's Transparent queue.
    /// </summary>
    void setMatTransparent()
    {
        foreach(Material mat in GetComponent<Renderer>().materials)
        {
            mat.SetFloat("_Mode", 2);
            mat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
            mat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
            mat.SetInt("_ZWrite", 0);
            mat.DisableKeyword("_ALPHATEST_ON");
            mat.EnableKeyword("_ALPHABLEND_ON");
            mat.DisableKeyword("_ALPHAPREMULTIPLY_ON");
            mat.renderQueue = 3000;
        }
    }

    void setMaterialOpaque()
    {
        foreach (Material mat in GetComponent<Renderer>().materials)
        {
            mat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
            mat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
            mat.SetInt("_ZWrite", 1);
            mat.DisableKeyword("_ALPHATEST_ON");
            mat.DisableKeyword("_ALPHABLEND_ON");
            mat.DisableKeyword("_ALPHAPREMULTIPLY_ON");
            // -1 returns the render queue to the shader's own default.
            mat.renderQueue = -1;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}

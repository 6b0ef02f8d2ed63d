using UnityEngine;
using UnityEngine.UI;

public class BackSliderEffect : MonoBehaviour
{

    public CanvasRenderer rend;
    public float scrollSpeed = 0.5f;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Uses total elapsed time, not per-frame delta: 4 s at 0.5 gives -2.
        float offset =-(Time.time * scrollSpeed);
        rend.GetMaterial().SetTextureOffset("_MainTex", new Vector2(offset, 1));

    }
}

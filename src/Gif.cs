using UnityEngine;
using System.Collections;

// The title's intro: shows each frame in turn for FrameTime seconds, then sets Animbool.
public class Gif : MonoBehaviour
{
    public static Gif Instance;
    public GameObject[] Frames;
    public float FrameTime = 0.5f;
    public bool Animbool;

    void Start()
    {
        Instance = this;
        StartCoroutine(PlayFrames());
    }

    IEnumerator PlayFrames()
    {
        foreach (GameObject frame in Frames)
        {
            frame.SetActive(true);
            yield return new WaitForSeconds(FrameTime);
            frame.SetActive(false);
        }
        Animbool = true;
    }
}

using UnityEngine;

/// <summary>
/// A one second fade that plays whenever the object is enabled and on Play; at its end the alpha
/// action runs, then the point action.
/// </summary>
public class CommonAnimation : MonoBehaviour
{
    const float duration = 1;
    public bool isPlaying;
    public CallBack alphaEndAction, pointEndAction;
    float time;

    void OnEnable()
    {
        time = 0;
        isPlaying = true;
    }

    public void Play()
    {
        gameObject.SetActive(true);
        OnEnable();
    }

    void Update()
    {
        if (!isPlaying) return;
        time += Time.deltaTime;
        if (time < duration) return;
        isPlaying = false;
        if (alphaEndAction != null) alphaEndAction();
        if (pointEndAction != null) pointEndAction();
    }
}

using UnityEngine;

public class TargetFrame : MonoBehaviour
{
    public int rate;

    // Start is called before the first frame update
    void Start()
    {
        // vSync is turned off because it would override targetFrameRate.
        QualitySettings.vSyncCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The rate is applied again every frame, so a change to it in the Inspector or from
        // another script takes effect at once.
        if (Application.targetFrameRate != rate)
        {
            Application.targetFrameRate = rate;
        }
    }
}

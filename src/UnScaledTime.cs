using UnityEngine;

/// <summary>
/// Advances the particle system by real elapsed time, so it keeps playing when Time.timeScale is 0
/// or slowed.
/// </summary>
public class UnScaledTime : MonoBehaviour
{
    private double lastTime;
    ParticleSystem particle;

    private void Awake()
    {
        particle = GetComponent<ParticleSystem>();
    }

    // Start is called before the first frame update
    void Start()
    {
        lastTime = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        float realDeltaTime = Time.realtimeSinceStartup - (float)lastTime;
        // Simulate with restart false adds this frame's real time to the existing particles
        // instead of starting over.
        particle.Simulate(realDeltaTime, true, false);
        lastTime = Time.realtimeSinceStartup;
    }
}

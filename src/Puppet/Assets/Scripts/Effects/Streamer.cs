/*
 * Runs a particle effect that removes itself. A timer destroys the object one second after Awake.
 * Calling Destroy() earlier stops emission and sets autodestruct; Update then dims theLight and
 * destroys the object once no particles remain.
 */
using UnityEngine;

public class Streamer : MonoBehaviour
{
    protected ParticleEmitter particles;
    public Light theLight;

    void Awake()
    {
        // This one-second fallback applies whether or not Destroy() is ever called.
        Invoke("ForceDestroy", 1);
    }

    private void ForceDestroy()
    {
        if (gameObject)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Calling this fills particles, and that is what turns on the fade and cleanup in Update.
    /// </summary>
    public virtual void Destroy()
    {
        particles = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
        particles.emit = false;

        ParticleAnimator animator = (ParticleAnimator)GetComponentInChildren(typeof(ParticleAnimator));
        animator.autodestruct = true;
    }

	void Update () 
	{
        if (particles)
        {
            if (theLight && theLight.intensity > 0.0f)
            {
                // Intensity drops by 0.5 each frame; starting from 2.0 it reaches 0 after four
                // frames.
                theLight.intensity -= 0.5f;
            }
            if (particles.particles.Length == 0)
            {
                Destroy(gameObject);
            }
        }
    }
}

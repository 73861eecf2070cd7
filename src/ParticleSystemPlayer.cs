using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the particle systems of an effect (its own and its children's) as one.
/// </summary>
public class ParticleSystemPlayer : MonoBehaviour
{
    ParticleSystem[] systems;
    Vector3 orgScale;
    Coroutine delayed;

    // Lazily, as an effect may be driven before it was ever active.
    void Init()
    {
        if (systems != null)
            return;
        systems = GetComponentsInChildren<ParticleSystem>(true);
        orgScale = transform.localScale;
    }

    /// <summary>
    /// Shows the effect and plays it from the start after delay seconds.
    /// </summary>
    public void PlayOnce(float delay)
    {
        Init();
        gameObject.SetActive(true);
        if (delayed != null)
            StopCoroutine(delayed);
        Stop();
        delayed = StartCoroutine(PlayAfter(delay));
    }

    /// <summary>
    /// Shows the effect and plays it from the start, until Hide.
    /// </summary>
    public void PlayLoop()
    {
        Init();
        gameObject.SetActive(true);
        Stop();
        Play();
    }

    /// <summary>
    /// Shows the effect, going on playing where it is already playing. Cheap to call every frame.
    /// </summary>
    public void Show()
    {
        Init();
        if (!gameObject.activeSelf)
            gameObject.SetActive(true);
        Play();
    }

    /// <summary>
    /// Stops the effect and hides it.
    /// </summary>
    public void Hide()
    {
        Init();
        Stop();
        if (gameObject.activeSelf)
            gameObject.SetActive(false);
    }

    /// <summary>
    /// Sizes the effect to s times its original scale.
    /// </summary>
    public void Scale(float s)
    {
        Init();
        transform.localScale = orgScale * s;
    }

    IEnumerator PlayAfter(float delay)
    {
        if (delay > 0f)
            yield return new WaitForSeconds(delay);
        delayed = null;
        Play();
    }

    void Play()
    {
        for (int i = 0; i < systems.Length; i++)
        {
            if (!systems[i].isPlaying)
                systems[i].Play(false);
        }
    }

    void Stop()
    {
        for (int i = 0; i < systems.Length; i++)
            systems[i].Stop(false);
    }
}

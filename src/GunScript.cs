/*
 * Plays its assigned fire or innocent-hit AudioSource when the matching method is called.
 */
using UnityEngine;

public class GunScript : MonoBehaviour
{
    public AudioSource FireAudio, InnocentHitAudio;
    public int InnocentHitFireSoundPlay;

    public void FireSound() => FireAudio.Play();

    public void InnocentHitSound() => InnocentHitAudio.Play();
}

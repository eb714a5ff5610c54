/*
 * A food pickup: when the object named "pacman" enters its trigger, it destroys itself, adds
 * scoreValue to the shared score, raises both levels' food counters and plays otherclip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Food : MonoBehaviour {

    public int nextLevel;

    public int scoreValue = 10;
    public AudioClip otherclip;

    public AudioSource audios;

    void start()
    {
        audios = GetComponent<AudioSource>();
    }
    

    void OnTriggerEnter2D(Collider2D co)
    {
        if(co.name == "pacman")
        {
            Destroy(gameObject);
            Score.score += scoreValue;
            Manager.nextLevel++;
            Managerlvl2.nextLevel2++;

            if (!audios.isPlaying)
            {
                audios.clip = otherclip;
                audios.Play();
            }
        }
    }
}

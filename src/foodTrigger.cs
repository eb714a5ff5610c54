/*
 * A power pellet: when "pacman" enters, it hides itself, extends the shared blue-ghost time by
 * seven seconds, turns the four ghosts blue and starts a timer coroutine. When the timer passes
 * the shared time, the ghosts are restored and the time resets to zero. The dead-ghost sprites act
 * as flags: a ghost whose dead sprite is showing is skipped by both the blue and the restore
 * steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class foodTrigger : MonoBehaviour {

    public AudioSource mainSound;
    public AudioSource blueGhostChase;
    public AudioClip otherclips;

    public GameObject fghostblue;
    public GameObject fghostblue2;
    public GameObject fghostblue3;
    public GameObject fghostblue4;

    public GameObject fghostmain;
    public GameObject fghostmain2;
    public GameObject fghostmain3;
    public GameObject fghostmain4;

    public GameObject ghostdead1;
    public GameObject ghostdead2;
    public GameObject ghostdead3;
    public GameObject ghostdead4;

    /// <summary>
    /// Static, so every pellet shares one duration: eating a second pellet while the ghosts are
    /// blue adds seven more seconds rather than starting fresh.
    /// </summary>
    public static float time;
    
    void OnTriggerEnter2D (Collider2D co)
        {
        if (co.name == "pacman")
        {
            time = time + 7;
            // The pellet is hidden and its collider disabled rather than destroyed, since
            // destroying the object would stop the coroutine started below.
            GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider2D>().enabled = false;

            ghostBlue();
            StartCoroutine(myUpdate());
        }
    }

    /// <summary>
    /// Counts scaled time one frame at a time, so it slows with timeScale. Each running copy
    /// compares against the live shared time: pellet A at 0 s sets 7, pellet B at 3 s sets 14, A's
    /// copy ends at 14 s and zeroes time, and B's copy then exits on its next check.
    /// </summary>
    IEnumerator myUpdate()
    {
        float timer = 0.0f;

        while (timer < time)
        {
            timer += Time.deltaTime;
            yield return 0;
        }

        ghostReturn();
    }

    void ghostBlue()
    {
        // The chase clip starts only if it is not already playing, so a second pellet does not
        // restart it.
        mainSound.Stop();
        if (!blueGhostChase.isPlaying)
        {
            blueGhostChase.clip = otherclips;
            blueGhostChase.Play();
        }

        fghostmain.GetComponent<SpriteRenderer>().enabled = false;
        fghostmain.GetComponent<CircleCollider2D>().enabled = false;
        // An eaten ghost, whose dead sprite is visible, still has its main form hidden but gets no
        // blue form.
        if (ghostdead1.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue.GetComponent<SpriteRenderer>().enabled = true;
            fghostblue.GetComponent<CircleCollider2D>().enabled = true;
        }

        fghostmain2.GetComponent<SpriteRenderer>().enabled = false;
        fghostmain2.GetComponent<CircleCollider2D>().enabled = false;
        if (ghostdead2.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue2.GetComponent<SpriteRenderer>().enabled = true;
            fghostblue2.GetComponent<CircleCollider2D>().enabled = true;
        }

        fghostmain4.GetComponent<SpriteRenderer>().enabled = false;
        fghostmain4.GetComponent<CircleCollider2D>().enabled = false;
        if (ghostdead4.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue4.GetComponent<SpriteRenderer>().enabled = true;
            fghostblue4.GetComponent<CircleCollider2D>().enabled = true;
        }

        fghostmain3.GetComponent<SpriteRenderer>().enabled = false;
        fghostmain3.GetComponent<CircleCollider2D>().enabled = false;
        if (ghostdead3.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue3.GetComponent<SpriteRenderer>().enabled = true;
            fghostblue3.GetComponent<CircleCollider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Restores main forms for ghosts that are not currently dead; resetting time to zero lets any
    /// other waiting copy of myUpdate finish at once.
    /// </summary>
    void ghostReturn()
    {
        mainSound.Play();
        if (ghostdead1.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue.GetComponent<SpriteRenderer>().enabled = false;
            fghostblue.GetComponent<CircleCollider2D>().enabled = false;
            if (ghostdead1.GetComponent<SpriteRenderer>().enabled == false)
            {
                fghostmain.GetComponent<SpriteRenderer>().enabled = true;
                fghostmain.GetComponent<CircleCollider2D>().enabled = true;
            }
        }
        if (ghostdead2.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue2.GetComponent<SpriteRenderer>().enabled = false;
            fghostblue2.GetComponent<CircleCollider2D>().enabled = false;
            if (ghostdead2.GetComponent<SpriteRenderer>().enabled == false)
            {
                fghostmain2.GetComponent<SpriteRenderer>().enabled = true;
                fghostmain2.GetComponent<CircleCollider2D>().enabled = true;
            }
        }
        if (ghostdead3.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue3.GetComponent<SpriteRenderer>().enabled = false;
            fghostblue3.GetComponent<CircleCollider2D>().enabled = false;
            if (ghostdead3.GetComponent<SpriteRenderer>().enabled == false)
            {
                fghostmain3.GetComponent<SpriteRenderer>().enabled = true;
                fghostmain3.GetComponent<CircleCollider2D>().enabled = true;
            }
        }
        if (ghostdead4.GetComponent<SpriteRenderer>().enabled == false)
        {
            fghostblue4.GetComponent<SpriteRenderer>().enabled = false;
            fghostblue4.GetComponent<CircleCollider2D>().enabled = false;
            if (ghostdead4.GetComponent<SpriteRenderer>().enabled == false)
            {
                fghostmain4.GetComponent<SpriteRenderer>().enabled = true;
                fghostmain4.GetComponent<CircleCollider2D>().enabled = true;
            }
            
        }
        time = 0;
    }
}

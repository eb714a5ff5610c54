/*
 * Eating a ghost: on contact with "pacman", this ghost and its ghost1 and DeadGhost companions
 * lose their current movement script. Their live sprites and colliders go dark, the dead sprite
 * shows, and Respawn is switched on for all three to carry them back. Each eat is worth 200
 * points.
 */
using UnityEngine;

public class GhostDestroy : MonoBehaviour {

    /// <summary>
    /// Counted per component, so each ghost tracks its own eat count; nothing in this class resets
    /// it.
    /// </summary>
    int timesEaten;
    public AudioSource ghostdeath;
    public GameObject ghost1;
    public GameObject DeadGhost;

    /// <summary>
    /// Each hit by "pacman" raises timesEaten, and the count picks which ghostMove variant to
    /// disable on this ghost, ghost1 and DeadGhost; hits beyond four disable no movement script.
    /// </summary>
    void OnTriggerEnter2D(Collider2D co)
    {
        if(co.name == "pacman")
        {
            ghostdeath.Play();
            timesEaten++;
            if(timesEaten == 1)
            {
                GetComponent<ghostMove>().enabled = false;
                ghost1.GetComponent<ghostMove>().enabled = false;
                DeadGhost.GetComponent<ghostMove>().enabled = false;
            }
            if (timesEaten == 2)
            {
                GetComponent<ghostMove1>().enabled = false;
                ghost1.GetComponent<ghostMove1>().enabled = false;
                DeadGhost.GetComponent<ghostMove1>().enabled = false;
            }
            if(timesEaten == 3)
            {
                GetComponent<ghostMove2>().enabled = false;
                ghost1.GetComponent<ghostMove2>().enabled = false;
                DeadGhost.GetComponent<ghostMove2>().enabled = false;
            }
            if(timesEaten == 4)
            {
                GetComponent<ghostMove3>().enabled = false;
                ghost1.GetComponent<ghostMove3>().enabled = false;
                DeadGhost.GetComponent<ghostMove3>().enabled = false;
            }

            // Colliders go off so the remains on their way back cannot fire this handler again
            // until something re-enables them.
            GetComponent<CircleCollider2D>().enabled = false;
            ghost1.GetComponent<CircleCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            ghost1.GetComponent<SpriteRenderer>().enabled = false;
            DeadGhost.GetComponent<SpriteRenderer>().enabled = true;
            
            GetComponent<Respawn>().enabled = true;
            ghost1.GetComponent<Respawn>().enabled = true;
            DeadGhost.GetComponent<Respawn>().enabled = true;
            Score.score += 200;
        }
    }
}

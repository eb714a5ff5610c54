/*
 * Player death on level one: when "pacman" touches this trigger while Ghostred is tagged "enemy",
 * a death sound plays and Manager.lives drops by one. Lives start at 4, so the first three hits
 * retire pacman0, pacman1 and pacman2 in turn, each with its death animation and a one-second
 * delayed destroy. The first two hits bring in the next pacman two seconds later; the third shows
 * stuff3 and reloads scene 0 after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OnTrigger : MonoBehaviour {

    public AudioSource pacDeath;
    public GameObject stuff1;
    public GameObject stuff2;
    public GameObject stuff3;

    public GameObject pacman0;
    public GameObject pacman1;
    public GameObject pacman2;

    public GameObject Ghostred;

    Animator anim1;
    Animator anim2;
    Animator anim3;

    void Awake() {
        anim1 = pacman0.GetComponent<Animator>();
        anim2 = pacman1.GetComponent<Animator>();
        anim3 = pacman2.GetComponent<Animator>();
    }

    void OnTriggerEnter2D(Collider2D co)
    {
        if (co.name == "pacman" && Ghostred.CompareTag("enemy"))
        {
            
            pacDeath.Play();
            Manager.lives--;
            
            if (Manager.lives == 3)
            {
                anim1.SetTrigger("Death");
                Destroy(stuff1);
                // The dying object lives one more second for its animation, so its collider goes
                // off at once to stop further hits.
                pacman0.GetComponent<CircleCollider2D>().enabled = false;
                Destroy(pacman0,1);
                StartCoroutine(ShowPacman1());
                
            }
            else if(Manager.lives == 2)
            {
                anim2.SetTrigger("Death");
                Destroy(stuff2);
                pacman1.GetComponent<CircleCollider2D>().enabled = false;
                Destroy(pacman1, 1);
                StartCoroutine(ShowPacman2());
               
            }
            else if(Manager.lives == 1)
            {
                anim3.SetTrigger("Death");
                stuff3.SetActive(true);
                pacman2.GetComponent<CircleCollider2D>().enabled = false;
                Destroy(pacman2, 1);
                StartCoroutine(NewGame());
               
            }
        }
    }

    IEnumerator ShowPacman1()
    {
        yield return new WaitForSeconds(2f);
        pacman1.SetActive(true);
    }

    IEnumerator ShowPacman2()
    {
        yield return new WaitForSeconds(2f);
        pacman2.SetActive(true);
    }

    IEnumerator NewGame()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene(0);
    }
}

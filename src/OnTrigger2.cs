/*
 * Player death on level two, matching level one but counting Managerlvl2.lives2. Because lives2 is
 * copied from level one, the first hit can land on a later branch. Entering with 3 lives,
 * Managerlvl2 has already removed pacman0, so the first hit drops lives2 to 2: pacman1 dies and
 * pacman2 appears two seconds later. When lives2 reaches 1, stuff3 shows and scene 0 loads after
 * three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OnTrigger2 : MonoBehaviour {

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

    void Awake()
    {
        anim1 = pacman0.GetComponent<Animator>();
        anim2 = pacman1.GetComponent<Animator>();
        anim3 = pacman2.GetComponent<Animator>();
    }

    void OnTriggerEnter2D(Collider2D co)
    {
        if (co.name == "pacman" && Ghostred.CompareTag("enemy"))
        {
            pacDeath.Play();
            Managerlvl2.lives2--;
            // Each value names the pacman in play: 3 means pacman0, 2 means pacman1 and 1 means
            // pacman2; values below 1 match no branch.
            if (Managerlvl2.lives2 == 3)
            {
                anim1.SetTrigger("Death");
                Destroy(stuff1);
                pacman0.GetComponent<CircleCollider2D>().enabled = false;
                Destroy(pacman0, 1);
                StartCoroutine(ShowPacman1());
            }
            else if (Managerlvl2.lives2 == 2)
            {
                anim2.SetTrigger("Death");
                Destroy(stuff2);
                pacman1.GetComponent<CircleCollider2D>().enabled = false;
                Destroy(pacman1, 1);
                StartCoroutine(ShowPacman2());
                
            }
            else if (Managerlvl2.lives2 == 1)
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

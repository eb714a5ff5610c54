/*
 * Level two setup: lives carry over from Manager.lives, spare pacman objects and life objects are
 * removed to match, then play freezes for four real seconds. Food raises nextLevel2, and at 327
 * the win banner shows, the music stops and scene 0 loads three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Managerlvl2 : MonoBehaviour {

    public static int nextLevel2;

    public GameObject text;
    public AudioSource mainAudio;

    public GameObject life1;
    public GameObject life2;
    public static int lives2;

    public GameObject pacman0;
    public GameObject pacman1;
    public GameObject pacman2;

    public GameObject youWon;
    
    void Awake()
    {
        nextLevel2 = 0;
        lives2 = Manager.lives;
        Debug.Log(lives2);
        // With 3 lives, pacman0 and life1 go and pacman1 takes over; with 2, pacman2 takes over
        // and both life objects go; with 4, no branch runs and the scene keeps its default setup.
        if (lives2 == 3)
        {
            Destroy(pacman0);
            Destroy(life1);
            pacman1.SetActive(true);
        }
        if(lives2 == 2)
        {
            Destroy(pacman0);
            Destroy(pacman1);
            pacman2.SetActive(true);
            Destroy(life1);
            Destroy(life2);

        }

        StartCoroutine(Pause());

    }

    void Update()
    {
        if(nextLevel2 == 327)
        {

            youWon.SetActive(true);
            mainAudio.Stop();
            StartCoroutine(NewGame());
          
        }
    }
    IEnumerator Pause()
    {
        Time.timeScale = 0.0001f;
        float pauseEndTime = Time.realtimeSinceStartup + 4;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        text.SetActive(false);
        mainAudio.Play();
        
        Time.timeScale = 1;
    }





    IEnumerator NewGame()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene(0);
    }
}

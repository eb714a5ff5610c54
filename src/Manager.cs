/*
 * Level one setup: Awake zeroes the food counter, sets four lives and freezes play for four real
 * seconds. Update loads scene 2 once Food has raised nextLevel to exactly 327.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour {

    public static int nextLevel;

    public GameObject text;
    public AudioSource mainAudio;

    public static int lives;
    
    void Awake()
    {
        nextLevel = 0;
        StartCoroutine(Pause());
        lives = 4;
       
    }

    void Update()
    {
        if (nextLevel == 327)
        {
            SceneManager.LoadScene(2);
        }
    }
    IEnumerator Pause()
    {
        // A near-zero timeScale stalls play, so the wait uses realtimeSinceStartup, which ignores
        // timeScale; started at 10.0 s, it ends at 14.0 s.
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
}

/*
 * Menu buttons load a named scene or quit the application; on scene start the last run's score is
 * shown when above zero, then reset to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonManager : MonoBehaviour {

    public GameObject textas;
    public Text text;


    public void NewGame(string newGameLevel)
    {
        SceneManager.LoadScene(newGameLevel);
    }


    public void ExitGame()
    {
        Application.Quit();
    }

    void Awake()
    {
        if (Score.score > 0)
        {
            textas.SetActive(true);
            text.text = "Score: " + Score.score;
        }

        Score.score = 0;
    }
}

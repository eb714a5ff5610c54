/*
 * Holds the game-wide static score and writes it to this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {

    public static int score;
    Text text;

    void Awake()
    {
        text = GetComponent<Text>();
    }
    
    void Update()
    {
        text.text = "Score: " + score;
    }

}

/*
 * Keeps the spendable score: after startTime it adds addScore every intervalTime seconds and shows
 * the total each frame; TowerPlace deducts tower costs from it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text scoreText;
    public int score = 20;
    public float startTime;
    public float intervalTime;
    public int addScore;

    void Start()
    {
        InvokeRepeating("ScoreCount", startTime, intervalTime);
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = "Score: " + score.ToString();
    }

    void ScoreCount()
    {
        score += addScore;
    }
}

/*
 * Accumulates a float score each frame, keeps the best score in PlayerPrefs under HighScore, and
 * writes both to the UI. The labels are Arabic or English depending on which ScenesManager load
 * flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class ScoreManagar : MonoBehaviour {

    public float score;
    public float countHighScore;
    public Text scoreText;
    public static ScoreManagar ins;
    public float addScore;
    public Text highScore;
    public bool scoreInc;
    public int addScore2;

    void Start()
    {
        ins = this;

       

        if (PlayerPrefs.HasKey("HighScore"))
        {
            countHighScore = PlayerPrefs.GetFloat("HighScore");
        }
    }

    public void AddScore()
    {
        score = score + 10f;
    }

   

    void Update()
    {
        // This bonus is added regardless of the flags. With addScore 5 it adds 15 per second,
        // about 0.25 per frame at deltaTime 1/60.
        if(PlayerManager.insPlayer.dumbbellBool) {
            score += (addScore + 10) * Time.deltaTime;
        }


        if (ScenesManager.ins.loadArbBool) {


            if ( scoreInc )
            {
                score += addScore * Time.deltaTime;
            }

            // Saved on every frame the score beats the stored best, so the key is rewritten
            // continuously while a record is being set.
            if (score > countHighScore)
            {
                countHighScore = score;
                PlayerPrefs.SetFloat("HighScore", countHighScore);
            }

            // The rounded number comes first, followed by the label shaped by ArabicFixer.
            scoreText.text = Mathf.Round(score) + ArabicFixer.Fix("النقاط : ");
            highScore.text = Mathf.Round(countHighScore) + ArabicFixer.Fix("أعلى مجموع : ");

        }



        // If neither flag is set, the bonus above still grows the score but nothing is shown or
        // saved.
        if (ScenesManager.ins.loadBool) {
            if (scoreInc)
            {
                score += addScore * Time.deltaTime;
            }

            if (score > countHighScore)
            {
                countHighScore = score;
                PlayerPrefs.SetFloat("HighScore", countHighScore);
            }

            scoreText.text = "Score:" + Mathf.Round(score);
            highScore.text = "High Score:" + Mathf.Round(countHighScore);

        }


    }

}

/*
 * Uses the same per-frame scoring as ScoreManagar, but on score1 and driven by PlayerManagerGirl's
 * dumbbell flag. It shares the HighScore key, so both managers read and overwrite the same stored
 * best.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class ScoreManagarGirl : MonoBehaviour {

    public float score1;
    public float countHighScore;
    public Text scoreText;
    public static ScoreManagarGirl ins;
    public float addScore;
    public Text highScore;
    public int addScore2;
    /// <summary>
    /// Starts true, so the base rate of addScore per second applies from the first frame in either
    /// language block.
    /// </summary>
    public bool scoreInc = true;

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
        score1 = score1 + 10f;
    }

    void Update()
    {
        if(PlayerManagerGirl.insPlayerGirl.dumbbellBool) {
            score1 += (addScore + 10) * Time.deltaTime;
        }


        // Both blocks run if both flags are true. The ScenesManager load handlers set one flag and
        // clear the other.
        if (ScenesManager.ins.loadArbBool) {

            if (scoreInc)
            {
                Debug.Log("gg4");
                score1 += addScore * Time.deltaTime;
            }

            if (score1 > countHighScore)
            {
                countHighScore = score1;
                PlayerPrefs.SetFloat("HighScore", countHighScore);
            }
            // As in ScoreManagar, the rounded value comes before the label shaped by ArabicFixer.
            scoreText.text = Mathf.Round(score1) + ArabicFixer.Fix("النقاط : ");
            highScore.text = Mathf.Round(countHighScore) + ArabicFixer.Fix("أعلى مجموع : ");

        }

        if ( ScenesManager.ins.loadBool) {
            if ( scoreInc )
            {
                Debug.Log("gg45");
                score1 += addScore * Time.deltaTime;
            }

            if ( score1 > countHighScore )
            {
                countHighScore = score1;
                PlayerPrefs.SetFloat( "HighScore", countHighScore );
            }
            scoreText.text = "Score:" + Mathf.Round(score1);
            highScore.text = "High Score:" + Mathf.Round(countHighScore);

        }

    }


}

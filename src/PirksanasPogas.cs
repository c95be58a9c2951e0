using UnityEngine;

public partial class Pirksanas
{
    /// <summary>
    /// Shows the level buttons up to the highest level reached; LevelB1 always, since CurrentLvl is
    /// 0 before the first day ends.
    /// </summary>
    void PoguUpdate()
    {
        GameObject[] levelB = { LevelB1, LevelB2, LevelB3, LevelB4, LevelB5, LevelB6, LevelB7, LevelB8, LevelB9, LevelB10,
            LevelB11, LevelB12, LevelB13, LevelB14, LevelB15, LevelB16, LevelB17, LevelB18, LevelB19, LevelB20 };
        for (int n = 1; n <= levelB.Length; n++)
        {
            levelB[n - 1].gameObject.SetActive(n == 1 || n <= laiks.CurrentLvl);
        }
    }

    /// <summary>
    /// Shows each purchase button only while the score covers the price its handler charges.
    /// </summary>
    void ShopPoguUpdate()
    {
        GunB0.gameObject.SetActive(true);
        GunB1.gameObject.SetActive(ScoreSystem.myScore >= 200);
        GunB2.gameObject.SetActive(ScoreSystem.myScore >= 300);
        GunB3.gameObject.SetActive(ScoreSystem.myScore >= 400);
        GunB4.gameObject.SetActive(ScoreSystem.myScore >= 500);
        GunB5.gameObject.SetActive(ScoreSystem.myScore >= 700);
        GunB6.gameObject.SetActive(ScoreSystem.myScore >= 1000);

        SensorUpB1.gameObject.SetActive(ScoreSystem.myScore >= 100);
        SensorUpB2.gameObject.SetActive(ScoreSystem.myScore >= 300);
        SensorUpB3.gameObject.SetActive(ScoreSystem.myScore >= 600);

        ArmorUpB1.gameObject.SetActive(ScoreSystem.myScore >= 100);
        ArmorUpB2.gameObject.SetActive(ScoreSystem.myScore >= 150);
        ArmorUpB3.gameObject.SetActive(ScoreSystem.myScore >= 200);
        ArmorUpB4.gameObject.SetActive(ScoreSystem.myScore >= 300);
    }
}

/*
 * The state that the scenes share: the level reached, the running level's controller and player,
 * the stars of each mission and the quiz answers and scores. OnSave keeps the progress in
 * PlayerPrefs and OnLoad reads it back.
 */
using UnityEngine;

public static class DataCenter
{
    public static int stGame;
    public static int countMiss;
    public static int idLvActive;
    public static GameController gameCtr;
    public static PlayerController plyCtr;
    public static GameObject plyObj;
    public static int[] tmpStar = new int[3];
    public static float[,] lvMisStar = new float[5, 2];//ด่าน, ภารกิจ
    public static int[,] Pre = new int[1, 1];//คะแนน Pre-test
    public static string[,] keepSelect = new string[5, 10];//คำตอบ แถว 0 Pre-test แถว 4 Post-test

    public static void OnSave()
    {
        PlayerPrefs.SetInt("idLvActive", idLvActive);
        PlayerPrefs.SetInt("Pre", Pre[0, 0]);
        for (int lv = 0; lv < lvMisStar.GetLength(0); lv++)
        {
            for (int mis = 0; mis < lvMisStar.GetLength(1); mis++)
            {
                PlayerPrefs.SetFloat("lvMisStar" + lv + "_" + mis, lvMisStar[lv, mis]);
            }
        }
        for (int row = 0; row < keepSelect.GetLength(0); row++)
        {
            for (int ans = 0; ans < keepSelect.GetLength(1); ans++)
            {
                PlayerPrefs.SetString("keepSelect" + row + "_" + ans, keepSelect[row, ans]);
            }
        }
        PlayerPrefs.Save();
        Debug.Log("บันทึก ด่าน" + idLvActive);
    }

    public static void OnLoad()
    {
        idLvActive = PlayerPrefs.GetInt("idLvActive", 0);
        Pre[0, 0] = PlayerPrefs.GetInt("Pre", 0);
        for (int lv = 0; lv < lvMisStar.GetLength(0); lv++)
        {
            for (int mis = 0; mis < lvMisStar.GetLength(1); mis++)
            {
                lvMisStar[lv, mis] = PlayerPrefs.GetFloat("lvMisStar" + lv + "_" + mis, 0);
            }
        }
        for (int row = 0; row < keepSelect.GetLength(0); row++)
        {
            for (int ans = 0; ans < keepSelect.GetLength(1); ans++)
            {
                keepSelect[row, ans] = PlayerPrefs.GetString("keepSelect" + row + "_" + ans, null);
            }
        }
        Debug.Log("โหลด ด่าน" + idLvActive);
    }
}

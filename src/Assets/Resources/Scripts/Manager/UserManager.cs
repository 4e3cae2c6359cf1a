/*
 * Static helpers that keep the best score, the total score and the no-ads flag in PlayerPrefs, and
 * copy the flag into TempData.是否屏蔽广告 as 1 or -1.
 */
using UnityEngine;

public class UserManager : MonoBehaviour 
{
	public UserManager () {
	}

	public static int SaveAndGetBestScore(out bool newhighest)
    {
        // GetInt yields 0 when nothing is stored, so the first positive score is saved as a
        // record.
        int 最高分 = PlayerPrefs.GetInt("BestScore");//取之前的本地记录
        if (TempData.当前得分 > 最高分)
        {
            newhighest = true;
            最高分 = TempData.当前得分;
            PlayerPrefs.SetInt("BestScore", 最高分);//存本地记录
        }
        else
        {
            newhighest = false;
        }
        return 最高分;
    }

    public static int GetBestScore()
    {
        return PlayerPrefs.GetInt("BestScore");
    }

    public static int GetTotalScore()
    {
        return PlayerPrefs.GetInt("TotalScore");
    }

    public static int AddTotalScore(int 分数)
    {
        int 总分 = UserManager.GetTotalScore() + 分数;
        PlayerPrefs.SetInt("TotalScore", 总分);
        return 总分;
    }

    public static bool 判断是否购买了屏蔽广告()
    {
        bool result = false;
        string noads = PlayerPrefs.GetString("noads");
        // Only the exact string "true" counts. A missing or different value sets the flag to -1.
        if (!string.IsNullOrEmpty(noads) && noads == "true")
        {
            result = true;
            TempData.是否屏蔽广告 = 1;
        }
        else
        {
            TempData.是否屏蔽广告 = -1;
        }
        return result;
    }

    public static void 设置购买了屏蔽广告()
    {
        PlayerPrefs.SetString("noads", "true");
        TempData.是否屏蔽广告 = 1;
    }
}

using UnityEngine;

public class UserManager : MonoBehaviour 
{
	public UserManager () {
	}

	public static int SaveAndGetBestScore(out bool newhighest)
    {
        int num = PlayerPrefs.GetInt("BestScore");//取之前的本地记录
        if (TempData.当前得分 > num)
        {
            newhighest = true;
            num = TempData.当前得分;
            PlayerPrefs.SetInt("BestScore", num);//存本地记录
        }
        else
        {
            newhighest = false;
        }
        return num;
    }

    public static int GetBestScore()
    {
        int num = PlayerPrefs.GetInt("BestScore");
        return num;
    }

    public static int GetTotalScore()
    {
        int num = PlayerPrefs.GetInt("TotalScore");
        return num;
    }

    public static int AddTotalScore(int num)
    {
        int num2 = UserManager.GetTotalScore() + num;
        PlayerPrefs.SetInt("TotalScore", num2);
        return num2;
    }

    public static bool 判断是否购买了屏蔽广告()
    {
        bool result = false;
        string @string = PlayerPrefs.GetString("noads");
        if (!string.IsNullOrEmpty(@string) && @string == "true")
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

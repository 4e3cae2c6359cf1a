/*
 * Localizes the menu. Awake chooses the Chinese or English title and no-ads sprites from the
 * system language, sets TempData.中文模式 and applies the Chinese font. Start then fills the button
 * and score labels in that language.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextManger : MonoBehaviour
{
	public Font 中文字体;
	public Image 标题;
	public Sprite 中文标题;
	public Sprite 英文标题;
	
	public Button 去广告按钮;
    public Sprite 中文去广告;
    public Sprite 英文去广告;
	
	public Text 评分按钮;
	public Text 分享按钮;
	public Text 最高分;
	public Text 总分;
	public Text 速度等级;
	public Text 游戏界面等级提升;
	public Text 世界界面最高分;
	
	void Start ()
	{
		评分按钮.text = TempData.中文模式 ? "评分" : "GIVE ME 5";
		分享按钮.text = TempData.中文模式 ? "分享至" : "SHARE";
		// Start runs after Awake, so 中文模式 is already decided here. The English prefix has no
		// trailing space, giving text like LEVEL1.
		速度等级.text = (TempData.中文模式 ? "等级 " : "LEVEL") +  TempData.掉血等级;
		最高分.text = TempData.中文模式 ? "最高分 : " : "BEST : ";
		总分.text = TempData.中文模式 ? "总分 : " : "TOTAL : ";
	}
	void Awake()
	{
		InitMLanText();
	}
	
	//初始化语言
	public void InitMLanText()
	{
		if (Application.systemLanguage == SystemLanguage.Chinese)
		{
			TempData.中文模式 = true;
	        标题.overrideSprite = 中文标题;            
            去广告按钮.image.overrideSprite = 中文去广告;
			评分按钮.font = 中文字体;
			分享按钮.font = 中文字体;
			最高分.font = 中文字体;
			总分.font = 中文字体;
			速度等级.font = 中文字体;
			游戏界面等级提升.font = 中文字体;
			世界界面最高分.font = 中文字体;
		}
		else
		{
			标题.overrideSprite = 英文标题;
            去广告按钮.image.overrideSprite = 英文去广告;
		}
	
        
	}
}

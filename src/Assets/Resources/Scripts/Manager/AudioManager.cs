/*
 * Plays one-shot effects through this object's AudioSource and drives background music on the
 * object tagged Back_Audio. Effects and music start are skipped when TempData.播放声音开关 is off; stop
 * and pitch are not.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	
	public static AudioManager Instance;
	
	private AudioSource _audio;
	public AudioClip 音效_按钮;
	public AudioClip 音效_跳动;
	public AudioClip 音效_挂了;
	public AudioClip 音效_失败;
	
	public AudioClip 音效_鼓掌;

	void Start ()
	{
		_audio = this.audio;
	}
	void Awake()
	{
		Instance = this;
	}
	//播放跳动音效
	public void 方法_播放跳动音效()
	{
		if(TempData.播放声音开关)
		{
			_audio.PlayOneShot(音效_跳动);
		}
		
	}
	//播放挂了音效
	public void 方法_播放挂了音效()
	{
		if(TempData.播放声音开关)
		{
			_audio.PlayOneShot(音效_挂了);
			// The failure sound follows 0.5 s later. Invoke calls it by name, so renaming
			// 方法_播放失败音效 breaks this.
			Invoke("方法_播放失败音效", 0.5f);
		}
	}
	
	
	private void 方法_播放失败音效()
	{
		if(TempData.播放声音开关)
		{
			_audio.PlayOneShot(音效_失败);
		}
	}
	
	
	//播放按钮音效
	public void 方法_播放按钮音效()
	{
		if(TempData.播放声音开关)
		{
			_audio.PlayOneShot(音效_按钮);
		}
	}
	
	public void 方法_播放鼓掌音效()
	{
		if(TempData.播放声音开关)
		{
			_audio.PlayOneShot(音效_鼓掌);
		}
	}

	
	
	//播放音乐
	public void 方法_播放背景音乐()
	{
		if(TempData.播放声音开关)
		{
			GameObject.FindGameObjectWithTag("Back_Audio").audio.clip = TempData.场景资源.背景音乐;
			GameObject.FindGameObjectWithTag("Back_Audio").audio.Play();
		}
	}
	//停止音乐
	public void 方法_停止背景音乐()
	{
		GameObject.FindGameObjectWithTag("Back_Audio").audio.Stop();
	}
	//设置背景音乐速度
	public void 方法_设置背景音乐速度(int speed)
	{
		// Pitch comes from an int, so only whole values such as 1 or 2 are possible.
		GameObject.FindGameObjectWithTag("Back_Audio").audio.pitch = speed;
	}
	
}

/*
 * Static layout and timing constants: grid width, tile size, actor offsets, move duration and wave
 * backdrop height.
 */
using UnityEngine;
public class ConfigData
{
	public static int MapWidth = 8;
	public static int MapStartIndex = 3;
	
	public static float RoadWidth = 1.7f;
	public static int RoadPixWidth = 170;
	public static float RoadHeight = 0.84f;
	
	public static float 主角相对于地面的偏移Y = 0.3f;
	public static float 主角相对于地面的偏移X = 0.1f;
	
	public static float 移动速度_秒 = 0.2f;
	
	public static float 波浪的高度 = 11.24f;
}

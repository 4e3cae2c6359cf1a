/*
 * Sizes the orthographic camera from the screen in Awake and follows the actor upward, dragging
 * the background image along.
 */
using UnityEngine;

public class MainCameraCore : MonoBehaviour
{
	public static MainCameraCore Instance;
	
	void Start ()
	{
		
	}
	
	void Awake()
	{
		Instance = this;

        // Screen.width / 11 is integer division. At 1080 wide that gives 98, so 170 / 98 ≈ 1.735.
        // A 1920-high screen then gets orthographicSize 9.6 × 1.735 ≈ 16.65.
        float worldWidth = ConfigData.RoadWidth * 100f / (Screen.width / (ConfigData.MapWidth + 3));//世界宽度

		GetComponent<Camera>().orthographicSize = Screen.height / 100f / 2 * worldWidth;
	}

    public void TrackPlayer(Vector3 actorPos)
    {
        Vector3 pos = new Vector3(transform.position.x, actorPos.y + 1.0f, transform.position.z);
        if (pos.y > transform.position.y)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", ConfigData.移动速度_秒 * 8.0f));

        }
        pos = new Vector3(transform.position.x, actorPos.y + 1.0f, 0f);
        GameObject.FindGameObjectWithTag("BackImg").transform.position = pos;

    }
}

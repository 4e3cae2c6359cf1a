/*
 * Initializes the Game Center manager when the object starts.
 */
#region Using Statements
using UnityEngine;
#endregion

public class IOSGameCenter : MonoBehaviour
{
		void Start ()
		{
				GameCenterManager.init ();
		}
}

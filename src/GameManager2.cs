/*
 * A persistent singleton that holds game-wide settings. On Android it reads display metrics
 * through JNI to decide largeScreenSize; on other platforms the flag keeps its default of true.
 */
using UnityEngine;
using System;
using App.Text;

public class GameManager2 : MonoBehaviour
{
	private static GameManager2 instance;
	public float timeConter;
	public int intertitalCount;
	public bool enableAnalytic;
	public bool largeScreenSize = true;

	public static GameManager2 Instance
	{
		get
		{
			// Every access searches the scene afresh and creates a new persistent GameObject with
			// this component only when none exists.
			instance = UnityEngine.Object.FindObjectOfType<GameManager2> ();
			if (instance == null)
			{
				GameObject go = new GameObject (StringTable.꾧꿧());
				UnityEngine.Object.DontDestroyOnLoad (go);
				instance = go.AddComponent<GameManager2> ();
			}
			return instance;
		}
	}

	private void Awake ()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass playerClass = new AndroidJavaClass (StringTable.꿐()))
			{
				using (new AndroidJavaClass (StringTable.꾧꿞()))
				{
					using (AndroidJavaObject metrics = new AndroidJavaObject (StringTable.꾧꿞()))
					{
						using (AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject> (StringTable.뀖()))
						{
							using (AndroidJavaObject windowManager = activity.Call<AndroidJavaObject> (StringTable.꾧뀅()))
							{
								using (AndroidJavaObject display = windowManager.Call<AndroidJavaObject> (StringTable.꾧뀔()))
								{
									display.Call (StringTable.꾧꿣(), metrics);
									float pixelsY = metrics.Get<int> (StringTable.꾧꿜());
									float pixelsX = metrics.Get<int> (StringTable.꾧뀑());
									float densityX = metrics.Get<float> (StringTable.꾧뀗());
									float densityY = metrics.Get<float> (StringTable.꾧꿋());
									// Each pixel count is divided by a float read from the metrics
									// object, and the hypotenuse is taken. For example, 1080 and
									// 1920 over 400 give 2.7 and 4.8, a diagonal of about 5.51, so
									// the flag becomes true.
									double diagonal = Math.Sqrt (Math.Pow (pixelsX / densityX, 2d) + Math.Pow (pixelsY / densityY, 2d));
									largeScreenSize = diagonal > 4.5;
								}
							}
						}
					}
				}
			}
		}
	}
}

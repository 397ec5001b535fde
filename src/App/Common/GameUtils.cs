/*
 * Static helpers for prefab instantiation from Resources, NGUI event wiring, popup display,
 * delayed calls, tk2d camera raycast masks and Unix-time conversion. Popup helpers go through
 * FindOrLoadResource, which reuses an active instance or else instantiates the prefab under the
 * NGUI UIRoot via LoadNGUIPrefab; they then set any callback before calling Show. No state is
 * kept, and scene objects are looked up afresh on every call.
 */
using UnityEngine;
using System;
using DG.Tweening;
using App.Text;

namespace App.Common
{
	public class GameUtils
	{
		public static bool IsInternetReachable
		{
			get
			{
				return Application.internetReachability != NetworkReachability.NotReachable;
			}
		}

		/// <summary>
		/// Names the copy after the last non-empty path segment, placed between two StringTable
		/// strings; RemoveEmptyEntries makes "UI/Store/" yield "Store". path must name an existing
		/// prefab whose root carries T, because the active state is set through the fetched
		/// component.
		/// </summary>
		public static void LoadPrefab<T> (ref T component, string path, bool setActive, bool dontDetroyOnLoad) where T : MonoBehaviour
		{
			GameObject goP = MonoBehaviour.Instantiate (Resources.Load (path) as GameObject);
			string[] names = path.Split (new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			goP.name = StringTable.꾧꾹 () + names[names.Length - 1] + StringTable.꾧뀉();

			if (dontDetroyOnLoad)
				GameObject.DontDestroyOnLoad (goP);

			component = goP.GetComponent<T> ();
			component.gameObject.SetActive (setActive);

		}

		/// <summary>
		/// Keeps the bare segment as the name and reparents the copy under the first UIRoot found,
		/// so a UIRoot must exist in the scene.
		/// </summary>
		public static void LoadNGUIPrefab<T> (ref T component, string path, bool setActive, bool dontDetroyOnLoad) where T : MonoBehaviour
		{
			GameObject goP = MonoBehaviour.Instantiate (Resources.Load (path) as GameObject);
			string[] names = path.Split (new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			goP.name = names [names.Length - 1];

			component = goP.GetComponent<T> ();
			if (dontDetroyOnLoad)
				GameObject.DontDestroyOnLoad (goP);

			UIRoot root = MonoBehaviour.FindObjectOfType<UIRoot> ();
			goP.transform.parent = root.transform;
			// Assigning transform.parent preserves world scale, which changes the local scale
			// under a scaled root; resetting it to one makes the prefab follow the root's scaling.
			goP.transform.localScale = Vector3.one;

			goP.SetActive (setActive);
		}

		public static GameObject LoadPrefab (string path, bool setActive, bool dontDetroyOnLoad)
		{
			GameObject goP = MonoBehaviour.Instantiate (Resources.Load (path) as GameObject);
			string[] names = path.Split (new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			goP.name = names [names.Length - 1];

			if (dontDetroyOnLoad)
				GameObject.DontDestroyOnLoad (goP);

			goP.SetActive (setActive);

			return goP;
		}

		public static void ClearClick (UIButton btn)
		{
			btn.onClick.Clear ();
		}

		#region button clicking	
		public static void AddClick (UIButton btn, EventDelegate.Callback act)
		{
			btn.onClick.Add (new EventDelegate (act));
		}
		public static void AddChange (UIToggle toggle, EventDelegate.Callback act)
		{
			toggle.onChange.Add (new EventDelegate (act));
		}
		public static void AddPress (UIEventTrigger trigger, EventDelegate.Callback act)
		{
			trigger.onPress.Add (new EventDelegate (act));
		}
		#endregion

		#region remove	
		/// <summary>
		/// Each Remove wraps act in a new EventDelegate, so an entry is found only if the NGUI list
		/// matches delegates by their callback rather than by reference.
		/// </summary>
		public static void RemovePress (UIEventTrigger trigger, EventDelegate.Callback act)
		{
			trigger.onPress.Remove (new EventDelegate (act));
		}
		public static void RemoveChange (UIToggle toggle, EventDelegate.Callback act)
		{
			toggle.onChange.Remove (new EventDelegate (act));
		}
		public static void RemoveClick (UIButton btn, EventDelegate.Callback act)
		{
			btn.onClick.Remove (new EventDelegate (act));
		}
		#endregion

		#region UI callback
		public static void AddFinished (UITweener tween, EventDelegate.Callback act)
		{
			tween.onFinished.Add (new EventDelegate (act));
		}
		public static void RemoveFinished (UITweener tween, EventDelegate.Callback act)
		{
			tween.onFinished.Remove (new EventDelegate (act));
		}
		#endregion

		#region timer
		/// <summary>
		/// Splits seconds into minutes and remainder. Each part below ten gets the same StringTable
		/// prefix, and another StringTable string joins the two parts. Hours are not split off:
		/// 3725 gives m = 62 and s = 5, and only s is prefixed.
		/// </summary>
		public static string FormatTime (int time)
		{
			int m = time / 60;
			int s = time - m * 60;
			return (m < 10 ? StringTable.꾧꾷() + m.ToString () : m.ToString ()) + StringTable.꾧뀢() + (s < 10 ? StringTable.꾧꾷() + s.ToString () : s.ToString ());
		}
		#endregion

		#region find loading
		/// <summary>
		/// Loads the prefab, active and non-persistent, only when no active T is found.
		/// FindObjectOfType skips inactive objects, so a deactivated popup is not reused and a new
		/// copy is made.
		/// </summary>
		public static T FindOrLoadResource<T> (string prefabName) where T : MonoBehaviour
		{
			T Obj = MonoBehaviour.FindObjectOfType<T> ();
			if (Obj == null)
				LoadNGUIPrefab<T> (ref Obj, prefabName, true, false);
			return Obj;
		}
		#endregion

		#region handle waiting
		public static void ShowWaiting ()
		{
			WaitingPopup waiting = FindOrLoadResource<WaitingPopup> (StringTable.꾧꿺());
			waiting.Show (null);
		}
		#endregion

		#region handle show popup
		/// <summary>
		/// event0 runs when the popup reports any choice, or at once when CanShow is false, so
		/// callers continue either way; a null event0 is ignored.
		/// </summary>
		public static void ShowMessagePopup (Action event0)
		{
			MessagePopup popup = FindOrLoadResource<MessagePopup>(StringTable.꾧꿷());
			popup.SetContent(0f, 1f, StringTable.꿎(), string.Empty);
			popup.SetCallback ((choice) => {
				if(event0 != null) 
					event0();
			});
			if (popup.CanShow()) {
				popup.Show(null);
			} else {
				if(event0 != null)
					event0();
			}
		}
		#endregion

		#region handle setting popup
		public static void ShowSettingPopup (int numberOfButton, int actionOfButton, int price, int _itemId, int _itemNumber)
		{
			SettingPopup popup = FindOrLoadResource<SettingPopup>(StringTable.꾧꿇());
			popup.Show(numberOfButton, actionOfButton, price, _itemId, _itemNumber);
		}
		#endregion

		#region handle win popup
		public static void ShowWinPopup (Action<GameConstants.EmotionState> callback)
		{
			RewardDialog winGamePopup = FindOrLoadResource<RewardDialog>(StringTable.꾧꿆());
			winGamePopup.SetCallback(callback);
			winGamePopup.Show (null);
		}
		#endregion

		#region handle fail popup
		public static void ShowFailPopup (int action)
		{
			FailPopup failGamePopup = FindOrLoadResource<FailPopup>(StringTable.꾧꾺());
			failGamePopup.Show(action);
		}
		#endregion

		#region store
		public static void ShowStore()
		{
			StorePopup storePopup = FindOrLoadResource<StorePopup>(StringTable.꾧뀌());
			storePopup.Show(null);
		}
		#endregion

		public static void ShowLoginPopup (string from, Action<GameConstants.EmotionState> callback)
		{
			LoginPopup login = FindOrLoadResource<LoginPopup>(StringTable.꾧꾵());
			login.SetCallback(callback);
			login.Show(from);
		}

		#region delay call
		/// <summary>
		/// act runs after delay seconds. The sequence is linked to no object, so act still runs
		/// even if the caller was destroyed in the meantime.
		/// </summary>
		public static void DelayCall (float delay, Action act)
		{
			DOTween.Sequence ().AppendInterval (delay).AppendCallback (delegate {
				act();
			});
		}
		#endregion

		#region camera mask card by layer
		/// <summary>
		/// Masks raycasts to a single layer; for example, layer 8 gives mask 256. Does nothing when
		/// there is no tk2dUICamera.
		/// </summary>
		public static void MaskCardByLayer(int layer)
		{
			tk2dUICamera tk2DUICamera = MonoBehaviour.FindObjectOfType<tk2dUICamera>();
			if (tk2DUICamera != null)
			{
				tk2DUICamera.AssignRaycastLayerMask(1 << layer);
			}
		}

		/// <summary>
		/// NameToLayer returns -1 for an unknown name, and C# uses only the low five bits of a
		/// shift count, so the mask becomes 1 &lt;&lt; 31 (int.MinValue).
		/// </summary>
		public static void MaskCardByLayer(string layerName)
		{
			tk2dUICamera tk2DUICamera = MonoBehaviour.FindObjectOfType<tk2dUICamera>();
			if (tk2DUICamera != null)
			{
				tk2DUICamera.AssignRaycastLayerMask(1 << LayerMask.NameToLayer(layerName));
			}
		}
		#endregion

		#region check mask card
		public static int GetCurrentMaskCard()
		{
			tk2dUICamera tk2DUICamera = MonoBehaviour.FindObjectOfType<tk2dUICamera>();
			if (tk2DUICamera != null)
			{
				return tk2DUICamera.FilteredMask;
			}
			return -1;
		}
		#endregion

		#region exit application
		public static void ShowExitPopup()
		{ 
			ExitPopup exitPopup = FindOrLoadResource<ExitPopup>(StringTable.꾧꿡());
			exitPopup.SetCallback(GameUtils.OnExitChoice); 
			exitPopup.Show(null);
		}

		/// <summary>
		/// Quits only when the choice equals the enum's default (zero) value; every other choice
		/// leaves the application running.
		/// </summary>
		private static void OnExitChoice(GameConstants.EmotionState choice)
		{
			if (choice == default(GameConstants.EmotionState))
			{
				Application.Quit();
			}

		}
		#endregion

		public static class UnixTime
		{
			public static readonly long MillisecondsPerDay = 86400000L;
			public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			public static long NowMillis
			{
				get
				{
					return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
				}
			}

			/// <summary>
			/// DateTime subtraction ignores Kind, so a local time is measured as if it were UTC. A
			/// time exactly one day after Epoch gives 86400000, equal to MillisecondsPerDay.
			/// </summary>
			public static long ToMillis(DateTime time)
			{
				return (long)(time - Epoch).TotalMilliseconds;
			}
		}
	}
}

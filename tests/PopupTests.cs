/*
 * Tests the popup and helper calls in GameUtils. Each test shows a popup or wires a handler, then
 * finds the spawned component with FindObjectOfType and calls its click methods or reads its
 * fields directly. The World base constructor resets the engine before each test. The UIRoot added
 * here is the parent that NGUI prefabs are expected to attach to. Timed tests move time forward
 * with Frames, in steps of 0.02 seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using App.Common;
using App.Text;
using Xunit;
using static GameConstants;
using Object = UnityEngine.Object;

public class PopupTests : World
{
	readonly UIRoot root;

	/// <summary>
	/// The base constructor runs first and resets the engine, so this root is created afterwards
	/// and stays alive for the test body.
	/// </summary>
	public PopupTests () { root = Add<UIRoot> (); }

	[Fact]
	public void Win_popup_reports_the_button_choice ()
	{
		List<EmotionState> choices = new List<EmotionState> ();
		GameUtils.ShowWinPopup (choices.Add);
		RewardDialog dialog = Object.FindObjectOfType<RewardDialog> ();
		// The login click is expected to hide the dialog. The later clicks still report through
		// the hidden dialog, so the list ends with all four choices in click order.
		dialog.OnLoginClick ();
		Assert.False (dialog.gameObject.activeSelf);
		dialog.OnInviteClick ();
		dialog.OnNoClick ();
		dialog.OnWatchVideoClick ();
		Assert.Equal (new [] { EmotionState.SUCCEED, EmotionState.INVITE, EmotionState.CANCEL, EmotionState.VIDEO }, choices);
	}

	[Fact]
	public void Message_popup_runs_its_event_on_a_choice_and_fails_its_check_without_a_message ()
	{
		int runs = 0;
		GameUtils.ShowMessagePopup (() => runs++);
		MessagePopup popup = Object.FindObjectOfType<MessagePopup> ();
		// With only an event passed, the content is expected to hold the StringTable default text,
		// and the event must not run until a button is clicked.
		Assert.Equal (StringTable.꿎 (), popup.content.text);
		Assert.Equal (0, runs);
		popup.OnOkClick ();
		Assert.Equal (1, runs);
		// Empty title and message strings are expected to make CanShow return false.
		popup.SetContent (0f, 1f, string.Empty, string.Empty);
		Assert.False (popup.CanShow ());
	}

	[Fact]
	public void Back_key_opens_the_exit_popup_which_quits_on_yes_only ()
	{
		Menu ();
		// The Escape key stays in keysDown for one 0.02-second Engine.Step, which is expected to
		// open the ExitPopup.
		Input.keysDown.Add (KeyCode.Escape);
		Engine.Step (0.02f);
		// Cleared after the step, so the asserts below measure only the effect of the two popup
		// clicks.
		Engine.quit = false;
		ExitPopup exit = Object.FindObjectOfType<ExitPopup> ();
		exit.OnNoClick ();
		Assert.False (Engine.quit);
		exit.OnYesClick ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void Waiting_setting_fail_store_and_login_popups_open_with_what_they_were_given ()
	{
		GameUtils.ShowWaiting ();
		// The five arguments map, in order, to numberOfButton, actionOfButton, price, itemId and
		// itemNumber, as the assert below checks.
		GameUtils.ShowSettingPopup (2, 1, 300, 7, 5);
		GameUtils.ShowFailPopup (4);
		GameUtils.ShowStore ();
		GameUtils.ShowLoginPopup (StringTable.StartScene (), null);
		Assert.NotNull (Object.FindObjectOfType<WaitingPopup> ());
		SettingPopup setting = Object.FindObjectOfType<SettingPopup> ();
		Assert.Equal (new [] { 2, 1, 300, 7, 5 }, new [] { setting.numberOfButton, setting.actionOfButton, setting.price, setting.itemId, setting.itemNumber });
		Assert.Equal (4, Object.FindObjectOfType<FailPopup> ().action);
		Assert.NotNull (Object.FindObjectOfType<StorePopup> ());
		Assert.Equal (StringTable.StartScene (), Object.FindObjectOfType<LoginPopup> ().from);
	}

	[Fact]
	public void An_open_popup_is_reused ()
	{
		StorePopup store = GameUtils.FindOrLoadResource<StorePopup> (StringTable.꾧뀌 ());
		// A second lookup with the same resource name must return the instance already open rather
		// than load a copy.
		Assert.Same (store, GameUtils.FindOrLoadResource<StorePopup> (StringTable.꾧뀌 ()));
	}

	[Fact]
	public void Prefabs_load_in_three_forms ()
	{
		StorePopup store = null;
		// With these flags the store is expected to load inactive, with a name that wraps the
		// resource name between two other StringTable pieces.
		GameUtils.LoadPrefab (ref store, StringTable.꾧뀌 (), false, true);
		Assert.Equal (StringTable.꾧꾹 () + StringTable.꾧뀌 () + StringTable.꾧뀉 (), store.gameObject.name);
		Assert.False (store.gameObject.activeSelf);
		ExitPopup exit = null;
		GameUtils.LoadNGUIPrefab (ref exit, StringTable.꾧꿡 (), true, false);
		Assert.Same (root.transform, exit.transform.parent);
		GameObject waiting = GameUtils.LoadPrefab (StringTable.꾧꿺 (), true, false);
		Assert.True (waiting.activeSelf);
		// Loading level 0 is expected to destroy the waiting and exit objects and keep the store.
		// Unity's overloaded == makes a destroyed object compare equal to null.
		Application.LoadLevel (0);
		Assert.True (store != null && waiting == null && exit == null);
	}

	[Fact]
	public void Clicks_changes_presses_and_finished_tweens_are_added_and_removed ()
	{
		int calls = 0;
		EventDelegate.Callback act = () => calls++;
		UIButton button = Add<UIButton> ();
		UIToggle toggle = Add<UIToggle> ();
		UIEventTrigger trigger = Add<UIEventTrigger> ();
		UITweener tween = Add<UITweener> ();
		GameUtils.AddClick (button, act);
		GameUtils.AddChange (toggle, act);
		GameUtils.AddPress (trigger, act);
		GameUtils.AddFinished (tween, act);
		// Only three of the four handlers are removed, so the first fire reaches act only through
		// tween.onFinished and calls becomes 1. After RemoveFinished, the second fire leaves calls
		// at 1.
		GameUtils.RemoveClick (button, act);
		GameUtils.RemoveChange (toggle, act);
		GameUtils.RemovePress (trigger, act);
		Action fire = () => {
			EventDelegate.Execute (button.onClick);
			EventDelegate.Execute (toggle.onChange);
			EventDelegate.Execute (trigger.onPress);
			EventDelegate.Execute (tween.onFinished);
		};
		fire ();
		Assert.Equal (1, calls);
		GameUtils.RemoveFinished (tween, act);
		fire ();
		Assert.Equal (1, calls);
	}

	[Fact]
	public void Time_is_padded_minutes_and_seconds ()
	{
		string zero = StringTable.꾧꾷 (), colon = StringTable.꾧뀢 ();
		// 125 seconds is 2 minutes and 5 seconds, and each single-digit part gets the zero string
		// in front.
		Assert.Equal (zero + 2 + colon + zero + 5, GameUtils.FormatTime (125));
		// 3700 seconds is 61 minutes and 40 seconds. Minutes are not wrapped into hours, and
		// two-digit parts get no padding.
		Assert.Equal (61 + colon + 40, GameUtils.FormatTime (3700));
	}

	[Fact]
	public void Delay_call_runs_after_its_delay ()
	{
		bool done = false;
		GameUtils.DelayCall (1f, () => done = true);
		// 0.9 seconds is 45 steps, short of the 1-second delay. The next 0.2 seconds adds 10
		// steps, for 1.1 seconds in all.
		Frames (0.9f);
		Assert.False (done);
		Frames (0.2f);
		Assert.True (done);
	}

	[Fact]
	public void Camera_mask_by_layer_number_and_name ()
	{
		// With no tk2dUICamera in the world, the mask reads -1.
		Assert.Equal (-1, GameUtils.GetCurrentMaskCard ());
		Add<tk2dUICamera> ();
		// Layer 3 gives the mask 1 << 3 = 8.
		GameUtils.MaskCardByLayer (3);
		Assert.Equal (8, GameUtils.GetCurrentMaskCard ());
		// Naming layer 9 lets the name-based overload resolve it, giving 1 << 9 = 512.
		LayerMask.layerNames [9] = StringTable.Player ();
		GameUtils.MaskCardByLayer (StringTable.Player ());
		Assert.Equal (512, GameUtils.GetCurrentMaskCard ());
	}

	[Fact]
	public void Internet_reachability_config_load_and_unix_time ()
	{
		bool loaded = false;
		// Reachability is not set yet, so the callback is expected to run and see
		// IsInternetReachable as false.
		Add<MenuBase> ().LoadConfigFromInternetIfPossible (() => loaded = !GameUtils.IsInternetReachable);
		Assert.True (loaded);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Assert.True (GameUtils.IsInternetReachable);
		// One UTC day after the epoch must equal MillisecondsPerDay.
		Assert.Equal (GameUtils.UnixTime.MillisecondsPerDay, GameUtils.UnixTime.ToMillis (new DateTime (1970, 1, 2, 0, 0, 0, DateTimeKind.Utc)));
		long before = GameUtils.UnixTime.ToMillis (DateTime.UtcNow);
		// NowMillis is read after the before sample, so it must fall within one second of it.
		Assert.InRange (GameUtils.UnixTime.NowMillis, before, before + 1000);
	}
}

/*
 * Exercises the level's game pieces one at a time: each test builds the objects it needs, runs
 * them through frames with Engine.Step, touches them with players or tagged colliders, and checks
 * positions, animation clips, pool reuse, the engine log and saved progress. Local helpers build
 * preset blocks, platforms, hoppers and conveyors, and sample a value frame by frame, so each test
 * states only the case it checks. Sound shows up only as "play" lines in Engine.log, which several
 * assertions compare against.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using App.Text;
using Xunit;
using static GameConstants;

public class LevelTests : World
{
	[Fact]
	public void Coin_spins_rises_falls_pops_100_and_goes_back_to_the_pool ()
	{
		CoinPickup coin = ObjectPool.Spawn<CoinPickup> (StringTable.BonusItem (), Vector3.one);
		coin.Activate (true, true);
		// A second Activate on a running coin must not start it again: the log check below expects
		// exactly one coin sound.
		coin.Activate (true, true);
		Assert.Equal (new [] { Coin }, Engine.log);
		Assert.Equal (StringTable.꾧뀁 (), coin.animator.CurrentClip.name);
		Frames (0.2f);
		// The coin spawns at height 1 and, after Frames (0.2f), stands about 1.5 higher (2.5 to
		// one decimal) while rising.
		Assert.Equal (2.5, coin.transform.position.y, 1);
		// After 0.1 more it is back down at 2 and switched off, and it has shown a popup reading
		// "100" and added 100 to the saved score.
		Frames (0.1f);
		Assert.Equal (2, coin.transform.position.y, 3);
		Assert.False (coin.gameObject.activeSelf);
		Assert.Equal ("100", Object.FindObjectOfType<ScorePopup> ().label.text);
		Assert.Equal (100, SaveData.GetScore ());
		// Spawning the same prefab name again hands back the very coin that finished, not a new
		// copy.
		Assert.Same (coin, ObjectPool.Spawn<CoinPickup> (StringTable.BonusItem (), Vector3.one));
		coin.Activate (true, true);
		// Despawning a coin mid-run, then activating the respawned one with a false first
		// argument, leaves it switched off.
		ObjectPool.Despawn (coin.transform);
		ObjectPool.Spawn<CoinPickup> (StringTable.BonusItem (), Vector3.one).Activate (false, true);
		Assert.False (coin.gameObject.activeSelf);
	}

	static readonly string Coin = "play " + StringTable.꾭 ();

	/// <summary>
	/// Sets the game state to RUNNING before adding the block, and gives the block its own
	/// animator.
	/// </summary>
	static QuestionBlock Block (BonusType type, int maxBonus = 1)
	{
		GameState.Set (GameState.STATE.RUNNING);
		QuestionBlock block = Add<QuestionBlock> ();
		block.type = type;
		block.maxBonus = maxBonus;
		block.animator = block.gameObject.AddComponent<tk2dSpriteAnimator> ();
		return block;
	}

	static SpawnedItem Bump (QuestionBlock block, PlayerController player)
	{
		// Bumps the block, lets half a second pass and returns the item found, or null when none
		// was spawned; a found item is despawned before it is returned.
		Touch (block, player);
		Frames (0.5f);
		SpawnedItem item = Object.FindObjectOfType<SpawnedItem> ();
		if (item != null)
			ObjectPool.Despawn (item.transform);
		return item;
	}

	[Fact]
	public void Question_block_gives_up_to_max_bonus_and_nothing_from_above ()
	{
		QuestionBlock block = Block (BonusType.COIN, 2);
		// A player above the block (y 1) touches it without making it bounce; only a touch from
		// below (y -1) counts.
		Touch (block, Player (0, 1));
		Assert.False (block.IsBouncing);
		PlayerController player = Player (0, -1);
		// The first item of a COIN block appears at about 0.46; because maxBonus is 2, the second
		// bump still gives a BonusCoin.
		Assert.Equal (0.46, Bump (block, player).transform.position.y, 2);
		Assert.Equal (StringTable.BonusCoin (), Bump (block, player).name);
		Assert.Equal (StringTable.Coins (), block.animator.CurrentClip.name);
		// Both bonuses are spent, so a third touch from below no longer bounces the block.
		Touch (block, player);
		Assert.False (block.IsBouncing);
	}

	[Fact]
	public void Question_block_bonus_types ()
	{
		PlayerController player = Player (0, -1);
		// A STAR block spawns no item: the bump adds one coin to the save and plays the coin sound
		// instead.
		Assert.Null (Bump (Block (BonusType.STAR), player));
		Assert.Equal (1, SaveData.GetNumCoin ());
		Assert.True (Logged (Coin));
		QuestionBlock star = Block (BonusType.INVINCIBLE_STAR);
		// With starTime 1, the star item is gone after 0.3 + 1 seconds of frames.
		star.starTime = 1;
		Touch (star, player);
		Frames (0.3f);
		SpawnedItem item = Object.FindObjectOfType<SpawnedItem> ();
		Frames (1f);
		Assert.False (item.gameObject.activeSelf);
		// An EVOLVE_BONUS block gives a FireFlower to the player as made, and a BonusCoin once its
		// body state is BIG.
		Assert.Equal (StringTable.FireFlower (), Bump (Block (BonusType.EVOLVE_BONUS), player).name);
		player.bodyState = StateType.BIG;
		Assert.Equal (StringTable.BonusCoin (), Bump (Block (BonusType.EVOLVE_BONUS), player).name);
	}

	[Fact]
	public void Question_block_knocks_an_enemy_or_collects_an_item_on_top ()
	{
		PlayerController player = Player (0, -1);
		// An enemy on a brick-tagged object half a unit above the block is destroyed by the bump,
		// so it compares equal to null afterwards.
		Enemy enemy = Tagged (StringTable.Brick (), 0, 0.5f).gameObject.AddComponent<Enemy> ();
		Bump (Block (BonusType.COIN), player);
		Assert.True (enemy == null);
		// A bonus item with a box collider resting on the block is collected instead, which plays
		// the coin sound.
		ObjectPool.Spawn (StringTable.BonusItem (), new Vector3 (0, 0.5f, 0)).gameObject.AddComponent<BoxCollider2D> ();
		Bump (Block (BonusType.COIN), player);
		Assert.True (Logged (Coin));
	}

	static List<float> Track (System.Func<float> value, float seconds)
	{
		List<float> seen = new List<float> ();
		// The value is sampled before each 0.02-second step, so the first sample shows the state
		// before any frame, and 2 seconds give about 100 samples.
		for (int i = 0; i < seconds / 0.02f; i++, Engine.Step (0.02f))
			seen.Add (value ());
		return seen;
	}

	static MovingPlatform Platform (bool repeat)
	{
		MovingPlatform platform = Add<MovingPlatform> ();
		platform.toPos = new Vector3 (4, 0, 0);
		platform.speed = 2;
		platform.repeat = repeat;
		return platform;
	}

	[Fact]
	public void Moving_platform_goes_there_and_back_repeating_unless_told_not_and_hurts ()
	{
		MovingPlatform once = Platform (false), again = Platform (true);
		// The platform heads for toPos (4, 0, 0) at speed 2 and reaches x 4 within the 3 sampled
		// seconds.
		Assert.Equal (4, Track (() => once.transform.position.x, 3).Max ());
		// Two more seconds bring the non-repeating platform back to 0, where it stays, while the
		// repeating one is on its way out again past x 1.
		Frames (2f);
		Assert.Equal (0, once.transform.position.x);
		Assert.True (again.transform.position.x > 1);
		// Touching the platform costs the player a life, leaving 2 in the save.
		Touch (once, Player (0, 0));
		Assert.Equal (2, SaveData.GetMarioLife ());
	}

	static EnemyHopper Hopper ()
	{
		EnemyHopper hopper = Add<EnemyHopper> ();
		hopper.heigh = 1;
		hopper.delay = 0.5f;
		return hopper;
	}

	[Fact]
	public void Hopper_hops_for_ever_hurts_from_above_and_dies_to_a_star_or_a_fireball ()
	{
		EnemyHopper hopper = Hopper ();
		// Four seconds let the hopper settle into its cycle before its height is sampled; with
		// heigh 1 the height ranges between 0 and 1.
		Frames (4f);
		List<float> heights = Track (() => hopper.transform.position.y, 2);
		Assert.Equal (1, heights.Max (), 1);
		Assert.Equal (0, heights.Min (), 1);
		PlayerController player = Player (0, 2);
		// A player standing above, at y 2, is still hurt by the hopper; only an invincible player
		// kills it.
		Touch (hopper, player);
		Assert.Equal (2, SaveData.GetMarioLife ());
		player.invincible = true;
		Touch (hopper, player);
		Assert.True (hopper == null);
		EnemyHopper other = Hopper ();
		// A fireball-tagged collider also kills a fresh hopper and plays the sound checked below.
		Touch (other, Tagged (StringTable.Fireball (), 0, 0));
		Assert.True (other == null);
		Assert.True (Logged ("play " + StringTable.꿆 ()));
	}

	[Fact]
	public void Shell_bounces_on_top_of_a_platform_breaks_on_its_side_and_comes_back_reset ()
	{
		KoopaShell shell = Add<KoopaShell> (0, 1);
		Rigidbody2D body = shell.gameObject.AddComponent<Rigidbody2D> ();
		shell.gameObject.AddComponent<tk2dSprite> ();
		shell.animator = shell.gameObject.AddComponent<tk2dSpriteAnimator> ();
		shell.forceDownLeft = new Vector2 (-1, -2);
		shell.forceUpLeft = new Vector2 (-1, 3);
		// One frame first, so that Start has run (Engine.Step starts new components) before the
		// shell is thrown.
		Engine.Step (0.02f);
		shell.ThrowObject (true);
		Assert.Equal (shell.forceDownLeft, body.velocity);
		Collider2D platform = Tagged (StringTable.Platform (), 0, 0);
		// Touching a platform from above makes the thrown shell bounce with forceUpLeft.
		Touch (shell, platform);
		Assert.Equal (shell.forceUpLeft, body.velocity);
		// Once the platform is moved level with the shell, the touch comes from the side: the
		// shell stops dead and plays ShellHit.
		platform.transform.position = new Vector3 (1, 1, 0);
		Touch (shell, platform);
		Assert.Equal (Vector2.zero, body.velocity);
		Assert.Equal (StringTable.ShellHit (), shell.animator.CurrentClip.name);
		Frames (0.06f);
		// Touching a KoopaRoot-tagged object then returns the shell to the pool, switched off.
		Touch (shell, Tagged (StringTable.KoopaRoot (), 0, 0));
		Frames (0.06f);
		Assert.False (shell.gameObject.activeSelf);
		// The respawned shell is the same object, reset to the Kick sprite with its animator
		// stopped, and it bounces off a platform below it as before.
		Assert.Same (shell.transform, ObjectPool.Spawn (shell.gameObject.name, Vector3.one));
		Assert.Equal (StringTable.Kick (), shell.spriteCurrent.spriteName);
		Assert.False (shell.animator.Playing);
		platform.transform.position = new Vector3 ();
		Touch (shell, platform);
		Assert.Equal (shell.forceUpLeft, body.velocity);
		Frames (0.1f);
		// It is still active 0.1 s later, so the earlier break does not carry over into the
		// respawned shell.
		Assert.True (shell.gameObject.activeSelf);
	}

	[Fact]
	public void Spring_throws_the_player_when_stepped_on_and_at_frame_3 ()
	{
		PlayerController player = Player (0, 1);
		Spring spring = Add<Spring> ();
		spring.animator = spring.gameObject.AddComponent<tk2dSpriteAnimator> ();
		// The player stands above the spring at y 1; one frame lets the spring start before the
		// touch.
		spring.force = new Vector2 (0, 9);
		Engine.Step (0.02f);
		Touch (spring, player);
		Rigidbody2D body = player.GetComponent<Rigidbody2D> ();
		Assert.Equal (spring.force, body.velocity);
		// Zeroing the velocity shows that the later throw comes from the animation, not from the
		// touch.
		body.velocity = Vector2.zero;
		// The first two animation frames pass without a throw; the next step reaches frame 3,
		// where the spring throws the player again.
		Frames (0.04f);
		Assert.Equal (Vector2.zero, body.velocity);
		Engine.Step (0.02f);
		Assert.Equal (spring.force, body.velocity);
	}

	[Fact]
	public void Pipe_trigger_tells_where_the_player_stands_and_clears_it_on_exit ()
	{
		// Naming layer 9 after the player makes NameToLayer for that name give 9, the layer
		// EnableGround switches the pipe to.
		LayerMask.layerNames [9] = StringTable.Player ();
		PlayerController player = Player (0, 1);
		SceneTrigger pipe = Add<SceneTrigger> ();
		pipe.gameObject.layer = 4;
		Engine.Step (0.02f);
		// With the default entry, a player above (y 1) gets the pipe as its standing point, and a
		// touch with the exit flag clears it.
		Touch (pipe, player);
		Assert.Same (pipe, player.standingPoint);
		Touch (pipe, player, true);
		Assert.Null (player.standingPoint);
		// With entry CUSTOM, a player above no longer counts, but one at (-1, -1), below and to
		// the left, does.
		pipe.entry = eContentType.CUSTOM;
		Touch (pipe, player);
		Assert.Null (player.standingPoint);
		player.transform.position = new Vector3 (-1, -1, 0);
		Touch (pipe, player);
		Assert.Same (pipe, player.standingPoint);
		pipe.EnableGround ();
		Assert.Equal (9, pipe.gameObject.layer);
		player.GetComponent<Rigidbody2D> ().velocity = new Vector2 (1, 1);
		// DisableGround puts back layer 4 and stops the player, whose velocity was set to (1, 1)
		// just before.
		pipe.DisableGround ();
		Assert.Equal (4, pipe.gameObject.layer);
		Assert.Equal (Vector2.zero, player.GetComponent<Rigidbody2D> ().velocity);
	}

	[Fact]
	public void Hints_are_said_in_sequence_once ()
	{
		MessageDisplay display = Add<MessageDisplay> ();
		display.label = display.gameObject.AddComponent<tk2dTextMesh> ();
		TimedMessageTrigger hint = Add<TimedMessageTrigger> ();
		// Two messages are shown for one second each, so after 2.1 s the second is on the label.
		hint.message = new [] { "first", "second" };
		hint.times = new [] { 1f, 1f };
		PlayerController player = Player (0, 0);
		Touch (hint, player);
		Assert.Equal ("first", display.label.text);
		Frames (2.1f);
		Assert.Equal ("second", display.label.text);
		// Clearing the label and touching again shows nothing: the sequence plays only once.
		display.label.text = null;
		Touch (hint, player);
		Frames (2.1f);
		Assert.Null (display.label.text);
	}

	static Conveyor Side (float x)
	{
		Conveyor conveyor = Add<Conveyor> (x, 0);
		// Each conveyor gets a higher target one unit above it, on a new unnamed GameObject.
		conveyor.higherTarget = new GameObject (null).transform;
		conveyor.higherTarget.position = new Vector3 (x, 1, 0);
		return conveyor;
	}

	[Fact]
	public void Conveyor_belt_moves_its_conveyors_and_the_rope_follows ()
	{
		Conveyor left = Side (1), right = Side (4);
		ConveyorBelt belt = Add<ConveyorBelt> ();
		belt.conveyorLeft = left;
		belt.conveyorRight = right;
		belt.ConveyorLeftPos = belt.BaseLeftPos = left.transform;
		belt.ConveyorRighPos = belt.BaseRightPos = right.transform;
		belt.lineRenderer_1 = Add<LineRenderer> ();
		belt.lineRenderer_2 = Add<LineRenderer> ();
		belt.lineRenderer_3 = Add<LineRenderer> ();
		belt.speed = 1;
		belt.activeRange = 2;
		// After half a second, the right conveyor's activeRange is 5, the left one has risen above
		// 0.4, and the second rope segment ends at the right conveyor.
		Frames (0.5f);
		Assert.Equal (5, right.activeRange);
		Assert.True (left.transform.position.y > 0.4f);
		Assert.Equal (right.transform.position, belt.lineRenderer_2.positions [1]);
	}

	[Fact]
	public void Height_aligner_works_in_edit_mode_only ()
	{
		ColliderHeightAligner aligner = Add<ColliderHeightAligner> ();
		aligner.gameObject.AddComponent<BoxCollider2D> ().size = new Vector2 (1, 1.46f);
		Engine.Step (0.02f);
		// In play mode the aligner leaves the object at height 0.
		Assert.Equal (0, aligner.transform.position.y);
		// With isPlaying false, Step runs only ExecuteInEditMode components; the aligner then
		// moves the object to y 0.5 for a 1.46-high box, and keeps it there on the next frame.
		Application.isPlaying = false;
		Engine.Step (0.02f);
		Assert.Equal (0.5, aligner.transform.position.y, 3);
		Engine.Step (0.02f);
		Assert.Equal (0.5, aligner.transform.position.y, 3);
	}
}

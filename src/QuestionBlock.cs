/*
 * Bonus block hit from the player's trigger: each accepted hit bumps the block up and down,
 * strikes whatever sits on top, and releases a bonus by type. After maxBonus hits it switches
 * state and plays an animation. Enabling the object resets the count.
 */
using UnityEngine;
using DG.Tweening;
using App.Text;

public class QuestionBlock : Bricklable
{
	public int maxBonus = 1;
	public GameConstants.BonusType type;
	public GameObject coinPrefab;
	int acceptedBonusCount = 0;
	bool bouncing = false;
	public float starTime = 20.0f;
	GameConstants.BonusState state = GameConstants.BonusState.UNREADY;
	string soundCommand = StringTable.Coins();

	public bool IsBouncing {
		get { return bouncing; }
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// bouncing blocks new hits until the down tween ends, so one bump counts once.
		if (col.CompareTag(StringTable.Player()) && settings.IsRunning() && state == GameConstants.BonusState.UNREADY && IsBricklable(col) && !bouncing)
		{
			bouncing = true;
			PingpongUpDown ();
		}
	}

	void OnEnable()
	{
		// Runs on each enable, so a reused block starts counting again.
		acceptedBonusCount = 0;
		state = GameConstants.BonusState.UNREADY;
	}

	public void PingpongUpDown()
	{
		const float moveRatio = 0.2f;
		const float animtime = 0.1f;
		float startY = transform.position.y;
		// Hit runs at the top of the bump, before the block returns.
		transform.DOMoveY (transform.position.y + moveRatio, animtime).SetEase (Ease.InCirc).OnComplete (() => {
			Hit ();
			transform.DOMoveY (startY, animtime).SetEase (Ease.OutQuad).OnComplete (() => {
				bouncing = false;
				if (state == GameConstants.BonusState.UNREADY) {
					acceptedBonusCount ++;
					// Equality check: with maxBonus 0 or below the count never matches, and the
					// block keeps giving bonuses.
					if (acceptedBonusCount == maxBonus) {
						state = GameConstants.BonusState.NOREADY;
						animator.Play(soundCommand);
					}
					ShowBonus ();
				}
			});
		});
	}
	protected void Hit()
	{
		float height = 0.46f;
		float width = 0.46f;
		float fDistanceError = 0.05f;
		
		// The cast runs across the block's top, 0.28 above center, from x-0.23 to x+0.23; only the
		// first collider hit is handled.
		Vector2 rightEndLocation = transform.position;
		rightEndLocation.y += height * 0.5f + fDistanceError;
		rightEndLocation.x -= width * 0.5f;
		
		RaycastHit2D m_hit = Physics2D.Linecast (rightEndLocation, rightEndLocation + Vector2.right * width);
		if (m_hit.collider != null)
		{
			Collider2D hittedCollider = m_hit.collider;
			if(hittedCollider.CompareTag(StringTable.Brick())) {
				hittedCollider.GetComponent <Enemy>().Hit();
			} else if (hittedCollider.CompareTag(StringTable.BonusItem())) {
				hittedCollider.GetComponent <CoinPickup>().Activate(true, false);
			}
		}
	}

	public void ShowBonus ()
	{
		if (type == GameConstants.BonusType.COIN) {
			Transform newObject = ObjectPool.Spawn (StringTable.BonusCoin(), transform.position);
			SpawnedItem newObjectScore = newObject.GetComponent <SpawnedItem>();
			newObjectScore.Execute();
		} else if (type == GameConstants.BonusType.STAR) {
			GameManager.Instance().AcceptBonus(1);
			Transform newObject = ObjectPool.Spawn (StringTable.BonusItem(), transform.position);
			CoinPickup starObject = newObject.GetComponent <CoinPickup>();
			starObject.Activate (true, true);
		} else if (type == GameConstants.BonusType.INVINCIBLE_STAR) {
			// The result of Execute() is called again with starTime.
			ObjectPool.Spawn <SpawnedItem>(StringTable.InvincibleStar(), transform.position).Execute ().Execute(starTime);
		} else if (type == GameConstants.BonusType.EVOLVE_BONUS) {
			// The evolve bonus gives the FireFlower item only to a small player, and a coin
			// otherwise.
			if(settings.bodyState == GameConstants.StateType.SMALL) {
				ObjectPool.Spawn <SpawnedItem>(StringTable.FireFlower(), transform.position).Execute ();
			} else {
				ObjectPool.Spawn <SpawnedItem>(StringTable.BonusCoin(), transform.position).Execute ();
			}
		}
	}
}

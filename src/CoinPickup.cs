/*
 * A pooled coin that, on Activate, plays a sound and a spin clip, optionally hops up 1.5 units and
 * back down 0.5, spawns a ScorePopup showing 100, then returns to the pool or is destroyed.
 * isCollecting blocks repeat activation until the hop ends or OnReused clears it.
 */
using UnityEngine;
using DG.Tweening;
using App.Text;

public class CoinPickup : PooledItem 
{
	private bool isCollecting;
	public tk2dSpriteAnimator animator;
	private string spinClip = StringTable.꾧뀁();
	public void Activate(bool spinUp, bool despawByPool)
	{
		if(this.isCollecting)
			return;
		SoundManager.Instance().PlayEffect(StringTable.꾭(), SoundManager.Instance().sfxVolume, SoundChannel.Effect);
		this.animator.Play(this.spinClip);
		this.isCollecting = true;
		if(spinUp)
		{
			this.cachedTransform.DOMoveY(this.cachedTransform.position.y + 1.5f, 0.2f, false).SetEase(Ease.Linear).OnComplete(delegate
              {
				this.SpinDown(despawByPool);
			});
			return;
		}
		// Without the hop, isCollecting stays set here and is cleared only by OnReused.
		if(despawByPool)
			ObjectPool.Despawn(this.cachedTransform);
		else{
			Object.Destroy(this.gameObject);
		}
	}
	private void SpinDown(bool despawByPool)
	{
		this.cachedTransform.DOMoveY(this.cachedTransform.position.y - 0.5f, 0.07f, false).SetEase(Ease.Linear).OnComplete(delegate
          {
			this.isCollecting = false;
			ObjectPool.Spawn<ScorePopup>(StringTable.뀒(), this.cachedTransform.position).Show(100);
			if(despawByPool)
				ObjectPool.Despawn(this.cachedTransform);
			else{
				Object.Destroy(this.gameObject);
			}
		});
	}
	public override void OnReused()
	{
		this.isCollecting = false;
	}
}

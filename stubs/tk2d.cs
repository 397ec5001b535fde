// Stand-in for 2D Toolkit (tk2d): sprites, text meshes, the UI camera's raycast mask, and an
// animator that moves one frame a frame while playing and raises its frame event for each.
using System;
using UnityEngine;

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip CurrentClip;
	public bool Playing;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;
	int frame;

	public void Play (string name)
	{
		CurrentClip = new tk2dSpriteAnimationClip { name = name };
		frame = 0;
		Playing = true;
	}

	public void Stop ()
	{
		Playing = false;
	}

	void Update ()
	{
		if (Playing && AnimationEventTriggered != null)
			AnimationEventTriggered (this, CurrentClip, ++frame);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;

	public void SetSprite (string name)
	{
		spriteName = name;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

public class tk2dUICamera : MonoBehaviour
{
	public int FilteredMask = -1;

	public void AssignRaycastLayerMask (int mask)
	{
		FilteredMask = mask;
	}
}

using UnityEngine;

/// <summary>
/// Shows the hint that the level says.
/// </summary>
public class MessageDisplay : MonoBehaviour
{
	public tk2dTextMesh label;

	public void Talk (string message)
	{
		label.text = message;
	}
}

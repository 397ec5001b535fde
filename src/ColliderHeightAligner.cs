/*
 * In the editor only, shifts the object vertically once using its BoxCollider2D height.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ColliderHeightAligner : MonoBehaviour {
	
	public float heighError;
	private bool aligned;

	void LateUpdate ()
	{
		if (Application.isPlaying || aligned) {
			return;
		}
		BoxCollider2D boxCollider = GetComponent <BoxCollider2D> ();
		if (boxCollider != null) {
			Vector3 sourcePosition = transform.position;
			// Example: size.y 1 and heighError 0 raise y by 0.27.
			sourcePosition.y = sourcePosition.y - 0.23f + boxCollider.size.y/2.0f - heighError;
			transform.position = sourcePosition;
			aligned = true;
		}
	}
}

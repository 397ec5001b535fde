using UnityEngine;

/// <summary>
/// One side of a conveyor belt: moves up and down between its higher target and activeRange
/// below it.
/// </summary>
public class Conveyor : MonoBehaviour
{
	public Transform higherTarget;
	public float activeRange;
	private float speed;

	public void Init (float speed)
	{
		this.speed = speed;
	}

	void Update ()
	{
		Vector3 position = transform.position;
		position.y += speed * Time.deltaTime;
		if (position.y >= higherTarget.position.y || position.y <= higherTarget.position.y - activeRange) {
			speed = -speed;
		}
		transform.position = position;
	}
}

/*
 * Sets up two conveyors with a shared speed and redraws three line segments every frame. The
 * segments link each conveyor point to its base and the two bases to each other.
 */
using UnityEngine;

public class ConveyorBelt : MonoBehaviour {
	public Transform ConveyorLeftPos;
	public Transform ConveyorRighPos;
	public Transform BaseLeftPos;
	public Transform BaseRightPos;
	public Conveyor conveyorLeft;
	public Conveyor conveyorRight;
	public LineRenderer lineRenderer_1;
	public LineRenderer lineRenderer_2;
	public LineRenderer lineRenderer_3;
	public float speed;
	public float activeRange;

	void Start()
	{
		conveyorLeft.Init (speed);
		conveyorLeft.activeRange = activeRange;
		conveyorRight.Init (speed);
		// The right range adds the x gap between the two higher targets; for example, range 2 with
		// x 0 and x 5 gives 7.
		conveyorRight.activeRange = activeRange + (conveyorRight.higherTarget.position.x - conveyorLeft.higherTarget.position.x);
	}

	void Update()
	{
		lineRenderer_1.SetPosition (0, ConveyorLeftPos.position);
		lineRenderer_1.SetPosition (1, BaseLeftPos.position);
		
		lineRenderer_2.SetPosition (0, BaseLeftPos.position);
		lineRenderer_2.SetPosition (1, BaseRightPos.position);
		
		lineRenderer_3.SetPosition (0, BaseRightPos.position);
		lineRenderer_3.SetPosition (1, ConveyorRighPos.position);
	}
}

/*
 * Two enums list the options for a movement pattern (side to side, up and down, or circling either
 * way on the XY, XZ or YZ plane) and for a flow behaviour.
 */
using UnityEngine;


public enum eMoveMethod
{
	LeftRight,
	UpDown,
	CircularXY_Clockwise,
	CircularXY_CounterClockwise,
	CircularXZ_Clockwise,
	CircularXZ_CounterClockwise,
	CircularYZ_Clockwise,
	CircularYZ_CounterClockwise
}
public enum eCloudFlowBehavior
{
	SwitchLeftRight,
	FlowTheSameWay
}

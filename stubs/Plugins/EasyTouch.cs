// Stand-in for the EasyTouch plug-in: its static drag events, which Unity's part (the host or a
// test) raises with a Gesture in place of real touches.
using UnityEngine;

public static class EasyTouch
{
	public enum SwipeType { None, Left, Right, Up, Down, Other }

	public delegate void DragStartHandler(Gesture gesture);
	public delegate void DragHandler(Gesture gesture);
	public delegate void DragEndHandler(Gesture gesture);

	public static event DragStartHandler On_DragStart;
	public static event DragHandler On_Drag;
	public static event DragEndHandler On_DragEnd;

	// Host side: deliver a touch as EasyTouch would.
	public static void RaiseDragStart(Gesture gesture)
	{
		if (On_DragStart != null) On_DragStart(gesture);
	}

	public static void RaiseDrag(Gesture gesture)
	{
		if (On_Drag != null) On_Drag(gesture);
	}

	public static void RaiseDragEnd(Gesture gesture)
	{
		if (On_DragEnd != null) On_DragEnd(gesture);
	}
}

/// <summary>What EasyTouch reports about a touch.</summary>
public class Gesture
{
	public GameObject pickObject;
	public EasyTouch.SwipeType swipe;
	public Vector2 position;

	/// <summary>The touch's screen position at depth z, through the main camera.</summary>
	public Vector3 GetTouchToWordlPoint(float z)
	{
		return Camera.main.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
	}
}

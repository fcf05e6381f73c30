/*
 * Shows and unlocks the system cursor once at start and replaces its image with the cursor
 * texture, using hotSpot as the click point.
 */
using UnityEngine;

public class CameraInterfaces : MonoBehaviour
{
	public Texture2D cursor;
	public CursorMode cursorMode = CursorMode.Auto;
	public Vector2 hotSpot = Vector2.zero;
	void Start()
	{
		Cursor.visible = true;
		Cursor.lockState = CursorLockMode.None;
		Cursor.SetCursor(cursor, hotSpot, cursorMode);
	}
	void Update()
	{
	}
}

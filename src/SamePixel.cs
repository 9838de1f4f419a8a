/*
 * At start, derives one axis of local scale from the other using the screen aspect and `_ratio`;
 * X_TO_Y with x = 0.1 on 1920x1080 gives y ≈ 0.178.
 */
using UnityEngine;

[RequireComponent (typeof (GUITexture))]
public class SamePixel : MonoBehaviour {
	public enum MODE
	{
		X_TO_Y,
		Y_TO_X
	}
	public MODE _mode;
	public float _ratio = 1.0f;

	// Use this for initialization
	void Start () {
		Vector3 scale = transform.localScale;
		switch (_mode) {
			case MODE.X_TO_Y:
			{
				scale.y = scale.x * Screen.width / Screen.height * _ratio;
				break;
			}
			case MODE.Y_TO_X:
			{
				scale.x = scale.y * Screen.height / Screen.width * _ratio;
				break;
			}
		}
		transform.localScale = scale;

	}
}

/*
 * Sizes this object with the same aspect-corrected scaling, then stacks it by `_index` in a
 * downward column starting at the top edge.
 */
using UnityEngine;

public class TexHelpSizer : MonoBehaviour {
	public enum MODE
	{
		X_TO_Y,
		Y_TO_X
	}
	public MODE _mode;
	public float _ratio = 1.0f;
	public int _index;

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
		Vector3 pos = transform.localPosition;
		// The top item sits half its height below 1.0 and each later index sits one height lower;
		// a y scale of 0.2 at index 2 gives 1 - 0.1 - 0.4 = 0.5.
		transform.localPosition = new Vector3( pos.x, 1.0f-(scale.y/2.0f)-(scale.y*_index), pos.z );

	}
}

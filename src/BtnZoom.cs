/*
 * Zoom button tied to one camera mode: it greys itself out while the camera already uses that
 * mode. On click it switches the camera to that mode and saves the index, which CameraZoomInit
 * reads on the next load.
 */
using UnityEngine;

public class BtnZoom : MonoBehaviour {
	
	public CameraTrace.MODE _mode;
	public int _modeIndex;
	
	private IdlButton _btn;
	private CameraTrace _camera;
	
	//--------------------------------------------------//	
	void Start () {
	//--------------------------------------------------//
		_btn = gameObject.GetComponent(typeof(IdlButton)) as IdlButton;
		_camera = GameObject.Find ("Main Camera").GetComponent(typeof(CameraTrace)) as CameraTrace;
	}
	
	//--------------------------------------------------//
	void Update () {
	//--------------------------------------------------//
		bool val = (_camera._mode == _mode);
		// SetEnable is called only when the state is wrong, e.g. the camera is already in this
		// mode while the button is still enabled.
		if(_btn.IsEnable() == val) {
			_btn.SetEnable(!val);
		}
	}
	
	//--------------------------------------------------//
	private void OnButtonClick () {
	//--------------------------------------------------//
		_camera._mode = _mode;
		
		PlayerPrefs.SetInt("Zoom", _modeIndex);
	}
}

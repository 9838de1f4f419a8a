/*
 * Plain class that turns six raw input axes into four calibrated control values. Each axis has a
 * Stick holding its min, centre and max. Each control picks an axis through _select and may be
 * inverted through _reverse. updateInput fills the cache that getValue reads. Calibration and
 * mapping are saved and loaded through PlayerPrefs, and the copy constructor clones everything
 * except that cache.
 */
using UnityEngine;

public class Joypad {
	
	public const int AILERON = 0;
	public const int ELEVATOR = 1;
	public const int RUDDER = 2;
	public const int THROTTLE = 3;
	public const int SEL_MAX = 4;
	
	/// <summary>
	/// Index i here is axis i in _calibration, in GetAxisValue and in the saved calibration keys.
	/// </summary>
	public static string[] AXIS = { "Horizontal", "Vertical", "Horizontal2", "Vertical2", "Horizontal3", "Vertical3" };
	
	class Stick {
		public float _min = -1.0f;
		public float _center = 0.0f;
		public float _max = 1.0f;
		public Stick() {
		}
		public Stick(Stick val) {
			_min = val._min;
			_center = val._center;
			_max = val._max;
		}
		public Stick (float min, float center, float max) {
			_min = min;
			_center = center;
			_max = max;
		}
		/// <summary>
		/// Zeroes the range so that update can grow it from the values actually seen.
		/// </summary>
		public void reset() {
			_min = 0.0f;
			_center = 0.0f;
			_max = 0.0f;
		}
	
		/// <summary>
		/// Widens min and max to include the sample; the centre becomes whatever value was read by
		/// the last update.
		/// </summary>
		public void update(float val) {
			_min = Mathf.Min (val, _min);
			_max = Mathf.Max (val, _max);
			_center = val;
		}
	
		public float translate(float val) {
			float output;
			// Scales each side of the centre separately and clamps the result. With min -0.8,
			// centre 0.1 and max 0.9, a reading of 0.5 gives 0.4/0.8 = 0.5, and a reading of -0.8
			// gives -1.
			if (val > _center) {
				output = (val - _center) / (_max - _center);
				output = Mathf.Min(output, 1.0f);
			} else {
				output = (val - _center) / (_center - _min);
				output = Mathf.Max (output, -1.0f);
			}
			
			return output;
		}
	}
	
	Stick[] _calibration;
	/// <summary>
	/// Control-to-axis mapping, identity by default; _reverse flips a control's sign, and _val
	/// caches the last updateInput results.
	/// </summary>
	int[] _select;
	bool[] _reverse;
	float[] _val;
	
	public Joypad() {
		_calibration = new Stick[6];
		for(int i=0; i<_calibration.Length; i++) {
			_calibration[i] = new Stick();
		}
		_select = new int[SEL_MAX];
		for(int i=0; i<SEL_MAX; i++) {
			_select[i] = i;
		}
		_reverse = new bool[SEL_MAX];
		_val = new float[SEL_MAX];
	}
	
	public Joypad(Joypad val) {
		_calibration = new Stick[6];
		for(int i=0; i<_calibration.Length; i++) {
			_calibration[i] = new Stick(val._calibration[i]);
		}
		_select = (int[])val._select.Clone();
		_reverse = (bool[])val._reverse.Clone ();
		_val = new float[SEL_MAX];
	}
	
	public void resetCalibration() {
		for (int i=0; i<_calibration.Length; i++) {
			_calibration[i].reset();
		}
	}
	
	public static float GetAxisValue(int axis) {
		return Input.GetAxisRaw(AXIS[axis]);
	}
	
	public void updateCalibration() {
		for(int i=0; i<_calibration.Length; i++) {
			_calibration[i].update(GetAxisValue(i));
		}
	}
	
	public void updateInput() {
		for(int i=0; i<SEL_MAX; i++) {
			int select = getSelect(i);
			// Each control reads its mapped axis through that axis's calibration, so two controls
			// may share one axis.
			_val[i] = _calibration[select].translate(GetAxisValue(select));
			if(getReverse(i)) {
				_val[i] *= -1.0f;
			}
		}
	}
	
	public float getValue(int sel) {
		return _val[sel];
	}
	
	public int getSelect(int sel) {
		return _select[sel];
	}
	
	public void setSelect(int sel, int axis) {
		_select[sel] = axis;
	}
	
	public bool getReverse(int sel) {
		return _reverse[sel];
	}
	
	public void setReverse(int sel, bool val) {
		_reverse[sel] = val;
	}
	
	/// <summary>
	/// Calibrated reading of an axis by index, with no mapping or inversion applied.
	/// </summary>
	public float getChooseVal(int axis) {
		return _calibration[axis].translate(GetAxisValue(axis));
	}
	
	public void saveCalibration() 
	{
		Debug.Log ("Joypad Save Calibration");
		for(int i=0; i<_calibration.Length; i++)
		{
			PlayerPrefs.SetFloat("calibration_" + i + "_min", _calibration[i]._min);
			PlayerPrefs.SetFloat("calibration_" + i + "_cen", _calibration[i]._center);
			PlayerPrefs.SetFloat("calibration_" + i + "_max", _calibration[i]._max);
		}
	}
	
	public void saveMapping() 
	{
		Debug.Log ("Joypad Save Mapping");
		for(int i=0; i<SEL_MAX; i++)
		{
			PlayerPrefs.SetInt("select_" + i, _select[i]);
			PlayerPrefs.SetInt("reverse_" + i, _reverse[i] ? 1 : 0);
		}
	}
	
	public void load() 
	{
		Debug.Log ("Joypad Load");
		for(int i=0; i<_calibration.Length; i++)
		{
			// Keys never saved read as the uncalibrated range -1..1.
			float min = PlayerPrefs.GetFloat("calibration_" + i + "_min", -1.0f);
			float cen = PlayerPrefs.GetFloat("calibration_" + i + "_cen", 0.0f);
			float max = PlayerPrefs.GetFloat("calibration_" + i + "_max", 1.0f);
			_calibration[i] = new Stick(min, cen, max);
		}
		for(int i=0; i<SEL_MAX; i++)
		{
			// Missing keys give the identity mapping and no inversion.
			_select[i] = PlayerPrefs.GetInt("select_" + i, i);
			_reverse[i] = PlayerPrefs.GetInt("reverse_" + i) != 0;
		}
	}
}

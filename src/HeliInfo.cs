/*
 * Holds a heli's id, display name, thumbnail, model object and data file name; GetFilePath joins
 * the fixed directory and _dataFile with a slash.
 */
using UnityEngine;

public class HeliInfo : MonoBehaviour
{
	public int			_id;
	public	string 		_name;
	public	Texture		_thumbnail;
	public	GameObject	_object;
	public	string		_dataFile;	// mnt/sdcard/helitrainer/XXXXX.dat

	public string	GetDirectoryPath() {
		return "mnt/sdcard/helitrainer";
	}
	public string	GetFilePath() {
		return GetDirectoryPath()+"/"+_dataFile;
	}
	public void	LoadData() {
	}
	public void	SaveData() {
	}
}

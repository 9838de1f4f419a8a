/*
 * Builds the play scene from saved choices. It instantiates the room prefab named by
 * _resRoom[roomId], spawns the helicopter from _resHeli[heliId] at (0, 0, 5), loads its HeliInfo
 * data, and passes the bomb flag to InputHeli.
 */
using UnityEngine;

public class StageLoader : MonoBehaviour {
	public string[] _resHeli;
	public string[] _resRoom;
	public GameObject _btnReset;

	// Use this for initialization
	void Start () {
		// heli setting
		int heliId = PlayerPrefs.GetInt("SelectHeliId");
		// Unset preferences read as 0, which selects the first entries; any nonzero BombEnable
		// value turns bombs on.
		int roomId = PlayerPrefs.GetInt("SelectRoomId");
		bool bombEnable = PlayerPrefs.GetInt("BombEnable") != 0;

		// room
		GameObject room = Resources.Load(_resRoom[roomId]) as GameObject;
		Instantiate(room);
		
		// heli
		GameObject kit = Resources.Load( _resHeli[heliId] ) as GameObject;
		
		GameObject obj = (GameObject)Instantiate( kit
												 ,new Vector3(0, 0, 5)
												 ,Quaternion.identity
												 );
		HeliInfo i = obj.GetComponent(typeof(HeliInfo)) as HeliInfo;
		i.LoadData();
		InputHeli h = obj.GetComponent(typeof(InputHeli)) as InputHeli;
		h._bombEnable = bombEnable;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Holds an Editor-filled array of prefabs, each carrying a RoomInfo, and maps between a prefab's
 * _id and its array position; NextIndex and PrevIndex step through positions and wrap at both
 * ends.
 */
using UnityEngine;

public class RoomInfoList : MonoBehaviour
{
	public GameObject[] _prefabRoom;	// in Editor

	/// <summary>
	/// Linear scan that returns null when no prefab's _id matches.
	/// </summary>
	public GameObject FindWithId( int id ) {
		foreach( GameObject go in _prefabRoom ) {
			RoomInfo roomInfo = go.GetComponent( typeof(RoomInfo) ) as RoomInfo;
			if( roomInfo._id == id ) {
				return go;
			}
		}
		return null;
	}
	/// <summary>
	/// Returns 0 when nothing matches, so an unknown id falls back to the first entry.
	/// </summary>
	public int FindIndexWithId( int id ) {
		for( int i = 0;i < _prefabRoom.Length;i++ ) {
			GameObject go = _prefabRoom[i];
			RoomInfo roomInfo = go.GetComponent( typeof(RoomInfo) ) as RoomInfo;
			if( roomInfo._id == id ) {
				return i;
			}
		}
		return 0;
	}
	public GameObject GetWidhIndex( int index ) {
		return _prefabRoom[index];
	}
	public int GetIdWidhIndex( int index ) {
		GameObject go = GetWidhIndex( index );
		RoomInfo roomInfo = go.GetComponent( typeof(RoomInfo) ) as RoomInfo;
		return roomInfo._id;
	}
	
	/// <summary>
	/// With 3 entries, index 2 wraps to 0, and PrevIndex wraps 0 to 2.
	/// </summary>
	public int NextIndex( int index ) {
		index++;
		if( index >= _prefabRoom.Length ) {
			index = 0;
		}
		
		return index;
	}
	public int PrevIndex( int index ) {
		index--;
		if( index < 0 ) {
			index = _prefabRoom.Length-1;
		}
		
		return index;
	}
}

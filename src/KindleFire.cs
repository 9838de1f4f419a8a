/*
 * Returns true only when SystemInfo.deviceModel exactly equals one of five listed model strings.
 */
using UnityEngine;

public class KindleFire {
	
	public static bool IsKindleFire()
	{
		if( SystemInfo.deviceModel == "Amazon KFAPWA" ||
			SystemInfo.deviceModel == "Amazon KFAPWI" ||
			SystemInfo.deviceModel == "Amazon KFTHWA" ||
			SystemInfo.deviceModel == "Amazon KFTHWI" ||
			SystemInfo.deviceModel == "Amazon KFSOWI" )
		{
			return true;
		}
		return false;
	}
}

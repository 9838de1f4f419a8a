/*
 * Declares the Code values PRO and FREE and sets CURRENT_VERSION to FREE.
 */
using UnityEngine;

public class Version {

	// バージョン
	public enum Code
	{
		PRO,
		FREE,
		
	};
	
	public const Code CURRENT_VERSION = Code.FREE;

}

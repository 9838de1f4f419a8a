/*
 * Holds an Inspector-set id, name and optional thumbnail texture.
 */
using UnityEngine;

public class BackInfo : MonoBehaviour {

	public int _id;
	public string _name;
	
	// 背景テクスチャ.
	// 何もなければNone推奨.
	public Texture _thumbnail;
	
}

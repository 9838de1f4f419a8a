/*
 * Builds a 4x4 planar projection matrix that flattens points onto a plane, given by a point and a
 * normal, along a light direction. Update builds one each frame for straight-down light onto the y
 * = 0 plane.
 */
using UnityEngine;

public class ShadowMatrix : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		CreateShadowMatrix(new Vector3(0, -1, 0), Vector3.zero, Vector3.up);
	}
	
	Matrix4x4 CreateShadowMatrix( Vector3 lightDir, Vector3 wallPos, Vector3 wallNormal )
	{
		Matrix4x4 mtx = new Matrix4x4();
		// With the Update arguments, a = 1 and b = -1, so m10, m11, m12 and m13 are all 0 and the
		// y row is zeroed.
		wallNormal *= -1;
		float a = Vector3.Dot( wallNormal, lightDir );
		float b = Vector3.Dot( wallPos, wallNormal ) - a;
		mtx.m00 = lightDir.x * wallNormal.x + b;
		mtx.m01 = lightDir.x * wallNormal.y;
		mtx.m02 = lightDir.x * wallNormal.z;
		mtx.m03 = -lightDir.x * b - lightDir.x * a;
		
		mtx.m10 = lightDir.y * wallNormal.x;
		mtx.m11 = lightDir.y * wallNormal.y + b;
		mtx.m12 = lightDir.y * wallNormal.z;
		mtx.m13 = -lightDir.y * b - lightDir.y * a;
		
		mtx.m20 = lightDir.z * wallNormal.x;
		mtx.m21 = lightDir.z * wallNormal.y;
		mtx.m22 = lightDir.z * wallNormal.z + b;
		mtx.m23 = -lightDir.z * b - lightDir.z * a;
		
		mtx.m30 = wallNormal.x;
		mtx.m31 = wallNormal.y;
		mtx.m32 = wallNormal.z;
		mtx.m33 = -a;

		return mtx;
	}
}

/*
 * Moves six loom objects and one barrel to world coordinates that are hard-coded for each screen
 * width. Start reads the width once and picks a coordinate table only on an exact match with 800,
 * 854 or 1024. Each table passes every object and its coordinates to SetPosition, which sets the
 * object's world position. Any other width matches no branch, so the objects keep the positions
 * they have in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class propsCollMgr19 : MonoBehaviour
{
	public GameObject loom1;
	public GameObject loom2;
	public GameObject loom3;
	public GameObject loom4;
	public GameObject loom5;
	public GameObject loom6;
	public GameObject barrel1;
	/// <summary>
	/// Start overwrites this with Screen.width, so any value set in the Inspector is replaced.
	/// </summary>
	public int screenSizeWidth;
	
	public virtual void Start()
	{
		screenSizeWidth = Screen.width;
		// Matching is exact: a screen 1280 pixels wide falls through every branch and moves
		// nothing.
		if ( screenSizeWidth == 800 )
		{
			SetPosition( loom1, 0.7954931f, -0.09124194f, 16.22099f );
			SetPosition( loom2, -4.798332f, -1.858992f, 15.83613f );
			SetPosition( loom3, -11.7739f, -0.09204034f, 6.750279f );
			SetPosition( loom4, -18.66219f, -0.0920401f, 21.40998f );
			SetPosition( loom5, 10.64679f, -0.09204002f, 19.30608f );
			SetPosition( loom6, 3.443719f, -1.877081f, 9.301062f );
			SetPosition( barrel1, -1.264656f, 0.115952f, 7.83454f );
		}
		else if ( screenSizeWidth == 854 )
		{
			SetPosition( loom1, 0.7954931f, -0.09124194f, 16.22099f );
			SetPosition( loom2, -5.183209f, -1.858992f, 15.83501f );
			SetPosition( loom3, -12.87488f, -0.09204034f, 6.750279f );
			SetPosition( loom4, -19.17263f, -0.09204022f, 21.20024f );
			SetPosition( loom5, 11.81902f, -0.0920393f, 19.18997f );
			SetPosition( loom6, 3.923452f, -2.118261f, 9.301062f );
			SetPosition( barrel1, -0.1317462f, 0.115952f, 8.145428f );
		}
		else if ( screenSizeWidth == 1024 )
		{
			// This table matches the 800 table except for loom3 and barrel1.
			SetPosition( loom1, 0.7954931f, -0.09124194f, 16.22099f );
			SetPosition( loom2, -4.798332f, -1.858992f, 15.83613f );
			SetPosition( loom3, -12.34183f, -0.09204034f, 6.750279f );
			SetPosition( loom4, -18.66219f, -0.0920401f, 21.40998f );
			SetPosition( loom5, 10.64679f, -0.09204002f, 19.30608f );
			SetPosition( loom6, 3.443719f, -1.877081f, 9.301062f );
			SetPosition( barrel1, -0.7152938f, 0.115952f, 8.118558f );
		}
	}
	
	private static void SetPosition( GameObject target, float x, float y, float z )
	{
		target.transform.position = new Vector3( x, y, z );
	}
}

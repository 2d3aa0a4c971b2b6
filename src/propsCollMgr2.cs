/*
 * Moves four loom objects and two barrels to world positions that are hard-coded for each screen
 * width, reading the width once in Start. An exact width of 800, 854 or 1024 selects a table, and
 * each entry in it goes through SetPosition. Any other width leaves every object where the scene
 * placed it.
 */
using System;
using UnityEngine;

[Serializable]
public class propsCollMgr2 : MonoBehaviour
{
	public GameObject loom1;
	public GameObject loom2;
	public GameObject loom3;
	public GameObject loom4;
	public GameObject barrel1;
	public GameObject barrel2;
	/// <summary>
	/// Start replaces this with Screen.width.
	/// </summary>
	public int screenSizeWidth;
	
	public virtual void Start()
	{
		screenSizeWidth = Screen.width;
		if ( screenSizeWidth == 800 )
		{
			SetPosition( loom1, 11.89851f, 2.545575f, 11.95974f );
			SetPosition( loom2, -0.5017123f, 2.545575f, 18.82192f );
			SetPosition( loom3, -15.89551f, 2.545575f, 15.58817f );
			SetPosition( loom4, -14.6808f, 2.545575f, 21.12292f );
			SetPosition( barrel1, 0.6684294f, 0.2494794f, 13.09136f );
			SetPosition( barrel2, -9.213749f, 0.2494794f, 8.927248f );
		}
		else if ( screenSizeWidth == 854 )
		{
			// Across the three tables only loom1 and barrel2 change, and the other four positions
			// are identical.
			SetPosition( loom1, 12.4202f, 2.545575f, 11.30469f );
			SetPosition( loom2, -0.5017123f, 2.545575f, 18.82192f );
			SetPosition( loom3, -15.89551f, 2.545575f, 15.58817f );
			SetPosition( loom4, -14.6808f, 2.545575f, 21.12292f );
			SetPosition( barrel1, 0.6684294f, 0.2494794f, 13.09136f );
			SetPosition( barrel2, -9.625802f, 0.2494794f, 8.769091f );
		}
		else if ( screenSizeWidth == 1024 )
		{
			SetPosition( loom1, 12.15239f, 2.545575f, 11.64097f );
			SetPosition( loom2, -0.5017123f, 2.545575f, 18.82192f );
			SetPosition( loom3, -15.89551f, 2.545575f, 15.58817f );
			SetPosition( loom4, -14.6808f, 2.545575f, 21.12292f );
			SetPosition( barrel1, 0.6684294f, 0.2494794f, 13.09136f );
			SetPosition( barrel2, -9.448858f, 0.2494794f, 8.927248f );
		}
	}
	
	/// <summary>
	/// Sets the world-space position. An unassigned target throws here, and the placements after it
	/// in Start do not run.
	/// </summary>
	private static void SetPosition( GameObject target, float x, float y, float z )
	{
		target.transform.position = new Vector3( x, y, z );
	}
}

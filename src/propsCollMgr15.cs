/*
 * Moves four scene objects to fixed world positions, chosen by the exact current screen width,
 * once when the component starts. Start reads Screen.width into screenSizeWidth and picks one of
 * three hard-coded coordinate sets, for widths 800, 854 and 1024. Any other width leaves all four
 * objects where the scene placed them.
 */
using UnityEngine;

[System.Serializable]
public class propsCollMgr15 : MonoBehaviour
{
	/// <summary>
	/// Each of these must reference a scene object when Start runs on a matched width, because the
	/// chosen branch reads all four; on any other width they are never read.
	/// </summary>
	public GameObject loom1;
	public GameObject loom2;
	public GameObject loom3;
	public GameObject barrel1;
	/// <summary>
	/// Start overwrites any value set here in the Inspector, and later window resizes neither
	/// update it nor move the objects.
	/// </summary>
	public int screenSizeWidth;
	
	public virtual void Start ()
	{
		// Only the width is compared, so 1024x768 and 1024x600 both take the 1024 branch, while
		// 1280 matches none and nothing moves.
		screenSizeWidth = Screen.width;
		Vector3 position;
		// Transform.position returns a Vector3 copy, so each axis is changed on a local copy and
		// then written back. Changing the copy's field alone would not move the object. Re-reading
		// before each axis keeps the axis written just before it.
		if ((screenSizeWidth == 800 )) {
			position = loom1.transform.position;
			position.x = -13.18147f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.y = -0.1618513f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.z = 7.808027f;
			loom1.transform.position = position;
			position = loom2.transform.position;
			position.x = 7.750443f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.y = -0.1434067f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.z = 25.05396f;
			loom2.transform.position = position;
			position = loom3.transform.position;
			position.x = 11.02419f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.y = -0.01521037f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.z = 11.28451f;
			loom3.transform.position = position;
			// barrel1 gets the same y (1.167674) and z (17.33826) in all three branches; only its
			// x changes with width.
			position = barrel1.transform.position;
			position.x = -12.02102f;
			barrel1.transform.position = position;
			position = barrel1.transform.position;
			position.y = 1.167674f;
			barrel1.transform.position = position;
			position = barrel1.transform.position;
			position.z = 17.33826f;
			barrel1.transform.position = position;
		}
		else if ((screenSizeWidth == 854 )) {
			position = loom1.transform.position;
			position.x = -14.00971f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.y = -0.111938f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.z = 8.00874f;
			loom1.transform.position = position;
			position = loom2.transform.position;
			position.x = 8.592517f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.y = -0.07350779f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.z = 25.30272f;
			loom2.transform.position = position;
			position = loom3.transform.position;
			position.x = 12.26163f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.y = -0.3439525f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.z = 11.7332f;
			loom3.transform.position = position;
			position = barrel1.transform.position;
			position.x = -12.76817f;
			barrel1.transform.position = position;
			position = barrel1.transform.position;
			position.y = 1.167674f;
			barrel1.transform.position = position;
			position = barrel1.transform.position;
			position.z = 17.33826f;
			barrel1.transform.position = position;
		}
		else if ((screenSizeWidth == 1024 )) {
			position = loom1.transform.position;
			position.x = -13.31637f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.y = -0.1030041f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.z = 7.923364f;
			loom1.transform.position = position;
			position = loom2.transform.position;
			position.x = 8.203463f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.y = -0.1058643f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.z = 25.1885f;
			loom2.transform.position = position;
			position = loom3.transform.position;
			position.x = 11.47473f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.y = -0.1204501f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.z = 11.46662f;
			loom3.transform.position = position;
			position = barrel1.transform.position;
			position.x = -12.22309f;
			barrel1.transform.position = position;
			position = barrel1.transform.position;
			position.y = 1.167674f;
			barrel1.transform.position = position;
			position = barrel1.transform.position;
			position.z = 17.33826f;
			barrel1.transform.position = position;
		}
	}
}

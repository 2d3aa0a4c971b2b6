/*
 * Places seven scene objects at fixed world coordinates picked by the exact screen width when the
 * component starts. Start stores Screen.width in screenSizeWidth, then one of three branches, for
 * 800, 854 or 1024, writes x, y and z for each object in turn from loom1 through loom7. Any other
 * width leaves every object at its scene position. The work runs once, so a later resolution
 * change does not reposition anything. All seven object fields must be assigned before Start runs
 * on a matched width, since each branch reads every one of them.
 */
using UnityEngine;

[System.Serializable]
public class propsCollMgr16 : MonoBehaviour
{
	/// <summary>
	/// These references are set in the Inspector and are only read inside a matching width branch.
	/// </summary>
	public GameObject loom1;
	public GameObject loom2;
	public GameObject loom3;
	public GameObject loom4;
	public GameObject loom5;
	public GameObject loom6;
	public GameObject loom7;
	/// <summary>
	/// Start overwrites this with the live width, so an Inspector value here has no effect on which
	/// branch runs.
	/// </summary>
	public int screenSizeWidth;
	
	public virtual void Start ()
	{
		// Height is not consulted, so 854x480 and 854x600 both select the 854 set.
		screenSizeWidth = Screen.width;
		Vector3 position;
		// Each axis is written through a copy because Transform.position is a struct property:
		// read it, change one component, assign it back. Each re-read picks up the axis written
		// just before, so after three steps x, y and z all hold the new values.
		if ((screenSizeWidth == 800 )) {
			// These are world-space positions, applied whatever parent the object has.
			position = loom1.transform.position;
			position.x = -14.29389f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.y = -2.244093f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.z = 9.483465f;
			loom1.transform.position = position;
			position = loom2.transform.position;
			position.x = -0.05573595f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.y = -0.09123431f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.z = 22.07579f;
			loom2.transform.position = position;
			position = loom3.transform.position;
			position.x = -3.962141f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.y = -0.09124228f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.z = 13.77394f;
			loom3.transform.position = position;
			position = loom4.transform.position;
			position.x = -7.263763f;
			loom4.transform.position = position;
			position = loom4.transform.position;
			position.y = -0.09124204f;
			loom4.transform.position = position;
			position = loom4.transform.position;
			position.z = 4.198174f;
			loom4.transform.position = position;
			// loom5 has y -0.09204055 and z 4.19556 in all three branches, so only its x differs
			// between widths: 7.437985 at 800, 8.06189 at 854 and 7.877779 at 1024.
			position = loom5.transform.position;
			position.x = 7.437985f;
			loom5.transform.position = position;
			position = loom5.transform.position;
			position.y = -0.09204055f;
			loom5.transform.position = position;
			position = loom5.transform.position;
			position.z = 4.19556f;
			loom5.transform.position = position;
			position = loom6.transform.position;
			position.x = -13.91597f;
			loom6.transform.position = position;
			position = loom6.transform.position;
			position.y = -0.09204084f;
			loom6.transform.position = position;
			position = loom6.transform.position;
			position.z = 18.97271f;
			loom6.transform.position = position;
			// loom7 keeps y at -3.207328 in every branch; only its x and z vary with width.
			position = loom7.transform.position;
			position.x = 6.571463f;
			loom7.transform.position = position;
			position = loom7.transform.position;
			position.y = -3.207328f;
			loom7.transform.position = position;
			position = loom7.transform.position;
			position.z = 14.06898f;
			loom7.transform.position = position;
		}
		else if ((screenSizeWidth == 854 )) {
			position = loom1.transform.position;
			position.x = -14.90349f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.y = -2.077913f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.z = 9.153935f;
			loom1.transform.position = position;
			position = loom2.transform.position;
			position.x = 0.1551949f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.y = -0.09123455f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.z = 22.06684f;
			loom2.transform.position = position;
			position = loom3.transform.position;
			position.x = -4.235567f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.y = -0.09124228f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.z = 13.75819f;
			loom3.transform.position = position;
			position = loom4.transform.position;
			position.x = -7.5562f;
			loom4.transform.position = position;
			position = loom4.transform.position;
			position.y = -0.09124192f;
			loom4.transform.position = position;
			position = loom4.transform.position;
			position.z = 4.166908f;
			loom4.transform.position = position;
			position = loom5.transform.position;
			position.x = 8.06189f;
			loom5.transform.position = position;
			position = loom5.transform.position;
			position.y = -0.09204055f;
			loom5.transform.position = position;
			position = loom5.transform.position;
			position.z = 4.19556f;
			loom5.transform.position = position;
			position = loom6.transform.position;
			position.x = -14.71178f;
			loom6.transform.position = position;
			position = loom6.transform.position;
			position.y = -0.09204096f;
			loom6.transform.position = position;
			position = loom6.transform.position;
			position.z = 18.54791f;
			loom6.transform.position = position;
			position = loom7.transform.position;
			position.x = 6.929332f;
			loom7.transform.position = position;
			position = loom7.transform.position;
			position.y = -3.207328f;
			loom7.transform.position = position;
			position = loom7.transform.position;
			position.z = 13.91484f;
			loom7.transform.position = position;
		}
		else if ((screenSizeWidth == 1024 )) {
			position = loom1.transform.position;
			position.x = -14.75559f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.y = -2.118231f;
			loom1.transform.position = position;
			position = loom1.transform.position;
			position.z = 9.233885f;
			loom1.transform.position = position;
			position = loom2.transform.position;
			position.x = 0.04972947f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.y = -0.09123455f;
			loom2.transform.position = position;
			position = loom2.transform.position;
			position.z = 22.07132f;
			loom2.transform.position = position;
			position = loom3.transform.position;
			position.x = -4.1417f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.y = -0.09124228f;
			loom3.transform.position = position;
			position = loom3.transform.position;
			position.z = 13.7636f;
			loom3.transform.position = position;
			position = loom4.transform.position;
			position.x = -7.55913f;
			loom4.transform.position = position;
			position = loom4.transform.position;
			position.y = -0.09124204f;
			loom4.transform.position = position;
			position = loom4.transform.position;
			position.z = 4.166595f;
			loom4.transform.position = position;
			position = loom5.transform.position;
			position.x = 7.877779f;
			loom5.transform.position = position;
			position = loom5.transform.position;
			position.y = -0.09204055f;
			loom5.transform.position = position;
			position = loom5.transform.position;
			position.z = 4.19556f;
			loom5.transform.position = position;
			position = loom6.transform.position;
			position.x = -14.32031f;
			loom6.transform.position = position;
			position = loom6.transform.position;
			position.y = -0.09204084f;
			loom6.transform.position = position;
			position = loom6.transform.position;
			position.z = 18.75687f;
			loom6.transform.position = position;
			position = loom7.transform.position;
			position.x = 6.748908f;
			loom7.transform.position = position;
			position = loom7.transform.position;
			position.y = -3.207328f;
			loom7.transform.position = position;
			position = loom7.transform.position;
			position.z = 13.99255f;
			loom7.transform.position = position;
		}
	}
}

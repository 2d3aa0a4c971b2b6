/*
 * When the object starts, the code reads the current screen width in pixels. Only at exactly 800,
 * 854 or 1024 does it move four inspector-assigned objects to world positions hard-coded for that
 * width. Any other width leaves them wherever the scene put them. Each object is moved by three
 * writes to transform.position, and each write changes one axis while copying the other two, so it
 * ends at that branch's three constants.
 */
using System;
using UnityEngine;

[Serializable]
public class propsCollMgr17 : MonoBehaviour
{
    /// <summary>
    /// These are the objects Start repositions. Each must be assigned in the inspector, because a
    /// matching width reads its transform and an unassigned reference throws there, which stops the
    /// moves that follow.
    /// </summary>
    public GameObject loom1, loom2, loom3, loom4;


    /// <summary>
    /// Start overwrites this with Screen.width, so a value set in the inspector never decides which
    /// branch runs.
    /// </summary>
    public int screenSizeWidth;
    // Start is called before the first frame update
    public virtual void Start()
    {
        screenSizeWidth = Screen.width; // 获取屏幕宽度

        // Widths are compared exactly, so widths such as 801 or 1280 match nothing. Height is
        // never checked, so every 800-wide screen gets this layout.
        if (screenSizeWidth == 800)
        {
            // For example, from any starting point, loom1 gets x = -12.08451 here, keeps it while
            // y is set, then keeps both while z is set, ending at (-12.08451, -2.427597,
            // 13.12132). The order of the three writes does not change that result.
            loom1.transform.position = new Vector3(-12.08451f, loom1.transform.position.y, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, -2.427597f, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, loom1.transform.position.y, 13.12132f);

            loom2.transform.position = new Vector3(-9.272974f, loom2.transform.position.y, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, -0.0920401f, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, loom2.transform.position.y, 2.752878f);

            // loom3 lands at the same point in all three branches. Across widths, only loom1's x,
            // loom2's x and z, and loom4's x and y differ.
            loom3.transform.position = new Vector3(-1.538686f, loom3.transform.position.y, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, -0.09124195f, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, loom3.transform.position.y, 14.3567f);

            loom4.transform.position = new Vector3(5.824369f, loom4.transform.position.y, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, -1.407806f, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, loom4.transform.position.y, 7.35652f);
        }
        else if (screenSizeWidth == 854)
        {
            loom1.transform.position = new Vector3(-13.14845f, loom1.transform.position.y, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, -2.427597f, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, loom1.transform.position.y, 13.12132f);

            loom2.transform.position = new Vector3(-9.623297f, loom2.transform.position.y, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, -0.0920401f, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, loom2.transform.position.y, 2.520323f);

            loom3.transform.position = new Vector3(-1.538686f, loom3.transform.position.y, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, -0.09124195f, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, loom3.transform.position.y, 14.3567f);

            loom4.transform.position = new Vector3(6.339038f, loom4.transform.position.y, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, -1.76606f, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, loom4.transform.position.y, 7.35652f);
        }
        else if (screenSizeWidth == 1024)
        {
            // Every 1024 value that differs lies between its 800 and 854 values, for example
            // loom1's x of -12.81128. This means the placement does not follow width in one
            // direction and cannot be derived from the other branches.
            loom1.transform.position = new Vector3(-12.81128f, loom1.transform.position.y, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, -2.427597f, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, loom1.transform.position.y, 13.12132f);

            loom2.transform.position = new Vector3(-9.328895f, loom2.transform.position.y, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, -0.0920401f, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, loom2.transform.position.y, 2.715756f);

            loom3.transform.position = new Vector3(-1.538686f, loom3.transform.position.y, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, -0.09124195f, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, loom3.transform.position.y, 14.3567f);

            loom4.transform.position = new Vector3(6.104416f, loom4.transform.position.y, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, -1.602743f, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, loom4.transform.position.y, 7.35652f);

        }
    }
}

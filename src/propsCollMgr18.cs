/*
 * The code repositions four assigned objects once at start-up, using hard-coded world coordinates
 * picked by an exact match of the screen width against 800, 854 or 1024. If no width matches,
 * nothing moves. Each object's position is rebuilt one axis at a time, keeping the other two axes
 * from the value just written, so the object finishes exactly at the three constants of its
 * branch.
 */
using System;
using UnityEngine;

[Serializable]
public class propsCollMgr18 : MonoBehaviour
{
    /// <summary>
    /// These four objects are read and moved only inside a matching branch. A missing assignment
    /// throws only on a listed width, so testing at other resolutions will not reveal it.
    /// </summary>
    public GameObject loom1, loom2, loom3, loom4;


    public int screenSizeWidth;
    // Start is called before the first frame update
    public virtual void Start()
    {
        // This is refreshed on every Start, so the public field reflects the measured width rather
        // than any serialized value.
        screenSizeWidth = Screen.width; // 获取屏幕宽度

        // There is no else branch or nearest-width fallback. A 900-pixel-wide screen, for
        // instance, keeps the positions authored in the scene.
        if (screenSizeWidth == 800)
        {
            // For example, loom1 ends at (5.404078, -0.09204084, 20.56478) after the three writes,
            // whatever its earlier position, because each write fixes one component and carries
            // the others forward.
            loom1.transform.position = new Vector3(5.404078f, loom1.transform.position.y, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, -0.09204084f, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, loom1.transform.position.y, 20.56478f);

            loom2.transform.position = new Vector3(-16.72356f, loom2.transform.position.y, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, -0.09204084f, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, loom2.transform.position.y, 21.88982f);

            loom3.transform.position = new Vector3(-8.446468f, loom3.transform.position.y, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, -0.09204078f, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, loom3.transform.position.y, 3.69285f);

            loom4.transform.position = new Vector3(3.642597f, loom4.transform.position.y, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, -0.08336365f, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, loom4.transform.position.y, 8.213098f);
        }
        else if (screenSizeWidth == 854)
        {
            // loom1 and loom3 receive identical coordinates in every branch, so only loom2 and
            // loom4 actually depend on width.
            loom1.transform.position = new Vector3(5.404078f, loom1.transform.position.y, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, -0.09204084f, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, loom1.transform.position.y, 20.56478f);

            loom2.transform.position = new Vector3(-18.25845f, loom2.transform.position.y, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, -0.09204084f, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, loom2.transform.position.y, 21.18715f);

            loom3.transform.position = new Vector3(-8.446468f, loom3.transform.position.y, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, -0.09204078f, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, loom3.transform.position.y, 3.69285f);

            // At 854, only loom4's x differs: it is 3.964516 instead of 3.642597, which moves it
            // 0.321919 to the right. Its y and z match the other branches.
            loom4.transform.position = new Vector3(3.964516f, loom4.transform.position.y, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, -0.08336365f, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, loom4.transform.position.y, 8.213098f);

        }
        else if (screenSizeWidth == 1024)
        {
            loom1.transform.position = new Vector3(5.404078f, loom1.transform.position.y, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, -0.09204084f, loom1.transform.position.z);
            loom1.transform.position = new Vector3(loom1.transform.position.x, loom1.transform.position.y, 20.56478f);

            // At 1024, loom2's x of -17.77094 sits between the 800 value of -16.72356 and the 854
            // value of -18.25845. Its z of 21.41033 likewise lies between 21.88982 and 21.18715.
            loom2.transform.position = new Vector3(-17.77094f, loom2.transform.position.y, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, -0.09204084f, loom2.transform.position.z);
            loom2.transform.position = new Vector3(loom2.transform.position.x, loom2.transform.position.y, 21.41033f);

            loom3.transform.position = new Vector3(-8.446468f, loom3.transform.position.y, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, -0.09204078f, loom3.transform.position.z);
            loom3.transform.position = new Vector3(loom3.transform.position.x, loom3.transform.position.y, 3.69285f);

            // loom4's position here repeats the 800 branch exactly, so 800 and 1024 differ only in
            // where loom2 goes.
            loom4.transform.position = new Vector3(3.642597f, loom4.transform.position.y, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, -0.08336365f, loom4.transform.position.z);
            loom4.transform.position = new Vector3(loom4.transform.position.x, loom4.transform.position.y, 8.213098f);
        }
    }
}

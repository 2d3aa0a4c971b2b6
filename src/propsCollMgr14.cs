/*
 * Moves three scene objects to fixed positions chosen by the exact screen width read once in
 * Start. Widths of 800, 854 and 1024 pixels each have their own set of coordinates; any other
 * width matches nothing and leaves the objects unmoved.
 */
using System;
[Serializable]
public class propsCollMgr14 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject loom1;
    public UnityEngine.GameObject loom2;
    public UnityEngine.GameObject loom3;
    public int screenSizeWidth;

    public void Start()
    {
        // Compared only for exact equality below, so nearby widths get no positions.
        screenSizeWidth = UnityEngine.Screen.width;
        if (screenSizeWidth == 800)
        {
            // Unlike the other placements, y as well as x and z changes with the width here; for
            // example, loom3's y goes from -1.18831 at 800 to -0.8341085 at 854 and to -1.691884
            // at 1024.
            PlaceAt(loom1, 20.09744F, -0.6099376F, 14.24328F);
            PlaceAt(loom2, -9.813871F, -1.006436F, 6.281222F);
            PlaceAt(loom3, -13.96109F, -1.18831F, 14.89029F);
        }
        else
        {
            if (screenSizeWidth == 854)
            {
                PlaceAt(loom1, 20.59389F, -0.8157985F, 13.91351F);
                PlaceAt(loom2, -11.22614F, -1.427118F, 6.482515F);
                PlaceAt(loom3, -14.3678F, -0.8341085F, 14.55058F);
            }
            else
            {
                if (screenSizeWidth == 1024)
                {
                    PlaceAt(loom1, 20.27846F, -0.6850011F, 14.12304F);
                    PlaceAt(loom2, -10.71352F, -1.270615F, 6.456753F);
                    // At 1024 loom3 ends up farther out on x and z than at the two smaller widths.
                    PlaceAt(loom3, -15.57246F, -1.691884F, 15.73445F);
                }
            }
        }
    }

    /// <summary>
    /// Writes each axis in turn, reading back the position between steps, so the object ends at (x,
    /// y, z). Each object field must be assigned, since target.transform is read unchecked.
    /// </summary>
    private static void PlaceAt(UnityEngine.GameObject target, float x, float y, float z)
    {
        UnityEngine.Vector3 position;
        position = target.transform.position;
        position.x = x;
        target.transform.position = position;
        position = target.transform.position;
        position.y = y;
        target.transform.position = position;
        position = target.transform.position;
        position.z = z;
        target.transform.position = position;
    }
}

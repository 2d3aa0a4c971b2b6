/*
 * Repositions two scene objects for one of three exact screen widths when Start runs. A width
 * other than 800, 854 or 1024 pixels matches no branch and leaves the objects untouched.
 */
using System;
[Serializable]
public class propsCollMgr12 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject loom1;
    public UnityEngine.GameObject loom2;
    public int screenSizeWidth;

    public void Start()
    {
        // The match is by exact equality, so a width of 1023 or 1025 falls through every branch.
        screenSizeWidth = UnityEngine.Screen.width;
        if (screenSizeWidth == 800)
        {
            // Each object's y value is the same in all three branches; the width only changes its
            // x and z.
            PlaceAt(loom1, -10.48489F, 0.8360267F, 23.0974F);
            PlaceAt(loom2, 10.15723F, 2.938946F, 21.02898F);
        }
        else
        {
            if (screenSizeWidth == 854)
            {
                PlaceAt(loom1, -11.2563F, 0.8360267F, 22.7253F);
                PlaceAt(loom2, 11.82625F, 2.938946F, 21.28407F);
            }
            else
            {
                if (screenSizeWidth == 1024)
                {
                    PlaceAt(loom1, -10.87091F, 0.8360267F, 22.9112F);
                    PlaceAt(loom2, 12.16523F, 2.938946F, 21.33587F);
                }
            }
        }
    }

    /// <summary>
    /// Sets the coordinates one axis at a time, each time copying the current position, changing
    /// one component and writing it back. The net effect is a single move to (x, y, z). Every
    /// object field must be assigned, because target.transform is read without a check.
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

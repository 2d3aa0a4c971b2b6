/*
 * Places five looms and a barrel at fixed world positions chosen by the exact screen width when
 * Start runs. Start reads the width once and compares it against 800, 854 and 1024 pixels in turn,
 * and the first match moves all six objects through PlaceAt. Any other width leaves all six where
 * the scene placed them.
 */
using System;
[Serializable]
public class propsCollMgr13 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject loom2;
    public UnityEngine.GameObject loom3;
    public UnityEngine.GameObject loom4;
    public UnityEngine.GameObject loom7;
    public UnityEngine.GameObject loom8;
    public UnityEngine.GameObject barrel1;
    public int screenSizeWidth;

    public void Start()
    {
        // Stored publicly and read only here, so the value reflects the screen when the component
        // started.
        screenSizeWidth = UnityEngine.Screen.width;
        if (screenSizeWidth == 800)
        {
            // loom2 sits well below the other looms, with a y near -5 instead of near -0.09.
            PlaceAt(loom2, -3.980238F, -4.85486F, 9.034103F);
            PlaceAt(loom3, 1.012423F, -0.08919144F, 12.76678F);
            PlaceAt(loom4, -6.367637F, -0.09204078F, 20.54064F);
            PlaceAt(loom7, 10.09896F, -0.09204078F, 6.821029F);
            PlaceAt(loom8, -11.1397F, -0.09204078F, 7.016254F);
            PlaceAt(barrel1, 2.907364F, 0.7739625F, 6.608043F);
        }
        else
        {
            if (screenSizeWidth == 854)
            {
                // At 854 loom2 also gets a lower y than at 800, so every axis of loom2 depends on
                // the width, not only x and z.
                PlaceAt(loom2, -4.614408F, -5.088283F, 8.944414F);
                PlaceAt(loom3, 1.165096F, -0.08919144F, 12.76971F);
                PlaceAt(loom4, -6.864731F, -0.09204078F, 21.22107F);
                PlaceAt(loom7, 11.11251F, -0.09204078F, 6.833278F);
                PlaceAt(loom8, -12.1205F, -0.09204078F, 7.386825F);
                // barrel1 receives the same position in every branch, so the width only decides
                // whether it is moved at all.
                PlaceAt(barrel1, 2.907364F, 0.7739625F, 6.608043F);
            }
            else
            {
                if (screenSizeWidth == 1024)
                {
                    PlaceAt(loom2, -4.536411F, -5.071249F, 9.134597F);
                    // loom3 and loom4 share their positions between the 854 and 1024 branches;
                    // only loom2, loom7 and loom8 differ there.
                    PlaceAt(loom3, 1.165096F, -0.08919144F, 12.76971F);
                    PlaceAt(loom4, -6.864731F, -0.09204078F, 21.22107F);
                    PlaceAt(loom7, 10.7584F, -0.09204078F, 6.873418F);
                    PlaceAt(loom8, -11.09989F, -0.09204078F, 7.061702F);
                    PlaceAt(barrel1, 2.907364F, 0.7739625F, 6.608043F);
                }
            }
        }
    }

    /// <summary>
    /// Changes x, y and z in three separate read-modify-write steps on transform.position, ending
    /// at (x, y, z). All six object fields must be assigned, since target.transform is used without
    /// a check.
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

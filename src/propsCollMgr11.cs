/*
 * Moves two scene objects to fixed world positions picked by the exact screen width when Start
 * runs. Only widths of 800, 854 and 1024 pixels have positions; any other width, such as 1280,
 * skips every branch and leaves both objects where the scene placed them.
 */
using System;
[Serializable]
public class propsCollMgr11 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject loom1;
    public UnityEngine.GameObject loom2;
    public int screenSizeWidth;

    public void Start()
    {
        // Kept in a public field so the width that was matched can be seen on the component; it is
        // read once and never refreshed when the window is resized.
        screenSizeWidth = UnityEngine.Screen.width;
        if (screenSizeWidth == 800)
        {
            // In all three branches only x and z change with the width, while each object keeps
            // the same y.
            PlaceAt(loom1, -15.90941F, -1.303554F, 18.03825F);
            PlaceAt(loom2, 10.87941F, 0.4483532F, 16.45385F);
        }
        else
        {
            if (screenSizeWidth == 854)
            {
                PlaceAt(loom1, -16.38826F, -1.303554F, 17.60085F);
                PlaceAt(loom2, 11.86657F, 0.4483532F, 16.3834F);
            }
            else
            {
                if (screenSizeWidth == 1024)
                {
                    PlaceAt(loom1, -16.26945F, -1.303554F, 17.70937F);
                    PlaceAt(loom2, 11.46583F, 0.4483532F, 16.412F);
                }
            }
        }
    }

    /// <summary>
    /// Writes x, then y, then z, and reads transform.position back before each write; the final
    /// position equals assigning all three values at once.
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

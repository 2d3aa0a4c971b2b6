using UnityEngine;
[System.Serializable]
public class captureScreenshot : MonoBehaviour {

	// Update is called once per frame
	public virtual void Update () 
    {
		if (Input.GetButtonDown("Fire1"))
        {
            // Every press uses the same file name, so each capture replaces the last.
            Application.CaptureScreenshot("Screenshot.png");
        }
	}
}

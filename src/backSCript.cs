/*
 * Each frame checks every touch that began this frame, casts a ray from the main camera through it
 * up to 100 units, and loads MenuScene when the hit object is tagged Finish.
 */
using UnityEngine;
[System.Serializable]
public class backSCript : MonoBehaviour 
{
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		for(int i = 0; i < Input.touchCount; i++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray =  Camera.main.ScreenPointToRay(Input.GetTouch(i).position); 
				RaycastHit hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, 100))
				{
					if(hit.collider.gameObject.tag == "Finish")
					{
						Application.LoadLevel("MenuScene");
					}
				}
				
			}
		}
	}
}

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
		for(int touchCount = 0; touchCount < Input.touchCount; touchCount ++)
		{
			// Only the Began phase counts, so a held touch triggers once.
			if(Input.GetTouch(touchCount).phase == TouchPhase.Began)
			{
				// Rays reach 100 units from the main camera.
				Ray touchPostRay =  Camera.main.ScreenPointToRay(Input.GetTouch(touchCount).position); 
				RaycastHit Hit = new RaycastHit();
				if(Physics.Raycast(touchPostRay, out Hit, 100))
				{
					if(Hit.collider.gameObject.tag == "Finish")
					{
						Application.LoadLevel("MenuScene");
					}
				}
				
			}
		}
	}
}

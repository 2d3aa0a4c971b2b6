/*
 * Runs a staged sequence of ant waves. After a six-second delay, Update fires a tick about every
 * two seconds. Each tick either spawns one batch of ants at distinct random points out of twelve
 * or, once the stage's batch limit is met, waits for every ant-tagged object to be gone before
 * moving to the next stage. randomSpawner picks the point numbers, antSpawnMgr instantiates them,
 * and speedMgr reads the stage number waveEnabled.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class spawnPositionOne : MonoBehaviour {

	/// <summary>
	/// Tick threshold in timer units; the timer grows by 0.25 per second, so Start's 0.5 means a
	/// tick about every two seconds.
	/// </summary>
	public float spawnTime;
	public float tmpSpawnTime;
	/// <summary>
	/// antSpawnN pairs with antObjectN, and antSpawnMgr uses that pair for point number N.
	/// </summary>
	public Transform antSpawn1;
	public Transform antSpawn2;
	public Transform antSpawn3;
	public Transform antSpawn4;
	public Transform antSpawn5;
	public Transform antSpawn6;
	public Transform antSpawn7;
	public Transform antSpawn8;
	public Transform antSpawn9;
	public Transform antSpawn10;
	public Transform antSpawn11;
	public Transform antSpawn12;
	public GameObject antObject1;
	public GameObject antObject2;
	public GameObject antObject3;
	public GameObject antObject4;
	public GameObject antObject5;
	public GameObject antObject6;
	public GameObject antObject7;
	public GameObject antObject8;
	public GameObject antObject9;
	public GameObject antObject10;
	public GameObject antObject11;
	public GameObject antObject12;
	public int waveOne;
	/// <summary>
	/// Stage number: 0 until startGame finishes, then 1 to 15; waveOne counts batches spawned in
	/// the current stage.
	/// </summary>
	public int waveEnabled;

	public AudioClip audioScream;
	public int soundStatus;
	public int spawnIndex;
	public int test;
	public int nextLoopStarts;
	public int matchable;
	/// <summary>
	/// Holds the chosen point numbers for one batch; it is sized 12 in Start, so a batch can ask
	/// for at most 12 points.
	/// </summary>
	public int[] valueOld;

	public virtual void Awake ()
	{
		// Read in Awake so that Start, which runs later, knows whether to play the scream; any
		// nonzero value turns it on.
		soundStatus = PlayerPrefs.GetInt ("sound");
	}

	public virtual void Start () {
		valueOld = new int[12];
		spawnTime = 0.5f; 
		waveOne = 0;
		waveEnabled = 0;
		if(soundStatus != 0)
		{
			audio.clip = audioScream;
			audio.Play();
		}
		StartCoroutine (startGame (6)); 
		    
	}
	// Update is called once per frame
	public virtual void Update () {
		// The timer grows only on frames without a tick and is reset on each tick, so ticks are
		// spaced by the time it takes to pass spawnTime.
		if (tmpSpawnTime > spawnTime) {
			tmpSpawnTime = 0;
			// Every stage follows one pattern: one batch per tick until waveOne reaches the stage
			// limit, then advance only on a tick that finds no ant-tagged objects left. Limits and
			// batch sizes run from 5 batches of 3 in stage 1 to 40 batches of 12 in stage 14.
			if (waveEnabled == 1) {
				if (waveOne < 5) {
					   randomSpawner (3);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 2;
					}
					
				}
			} else if (waveEnabled == 2) {
				   if (waveOne < 5) {
					   randomSpawner (5);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 3;
					}
					
				}
			} else if (waveEnabled == 3) {
				   if (waveOne < 5) {
					   randomSpawner (6);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 4;
					}
					
				}
			} else if (waveEnabled == 4) {
				   if (waveOne < 10) {
					randomSpawner (7);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 5;
					}
					
				}
			} else if (waveEnabled == 5) {
				   if (waveOne < 10) {
					randomSpawner (7);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 6;
					}
					
				}
			} else if (waveEnabled == 6) {
				if (waveOne < 10) {
					randomSpawner (8);
					   
					waveOne++;
				} else {
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 7;
					}
					
				}
			} else if (waveEnabled == 7) {
				if (waveOne < 10) {
					randomSpawner (9);
					
					waveOne++;
				} else {
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 8;
					}
					
				}
			} else if (waveEnabled == 8) {
				if (waveOne < 10) {
					   randomSpawner (9);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 9;
					}
					
				}
			} else if (waveEnabled == 9) {
				if (waveOne < 10) {
					randomSpawner (9);
					waveOne++;
				} else {
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 10;
					}
					
				}
			} else if (waveEnabled == 10) {
				if (waveOne < 10) {
					randomSpawner (10);
					
					waveOne++;
				} else {
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 11;
					}
					
				}
			} else if (waveEnabled == 11) {
				if (waveOne < 10) {
					randomSpawner (10);
					waveOne++;
				} else {
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 12;
					}
					
				}
			} else if (waveEnabled == 12) {
				if (waveOne < 20) {
					randomSpawner (11);
					
					waveOne++;
				} else {
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
						waveEnabled = 13;
					}
					
				}
			} else if (waveEnabled == 13) {
				if (waveOne < 30) {
					   randomSpawner (12);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 14;
					}
					
				}
			} else if (waveEnabled == 14) {
				if (waveOne < 40) {
					randomSpawner (12);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						   waveOne = 0;
						waveEnabled = 15;
					}
					
				}
			} else if (waveEnabled == 15) {
				// Stage 15 never advances: clearing the field only resets waveOne, so 15 batches
				// of 12 repeat for as long as the scene runs.
				if (waveOne < 15) {
					   randomSpawner (12);
						
					waveOne++;
				} else { 
					if (GameObject.FindGameObjectsWithTag ("ant").Length == 0) {
						waveOne = 0;
					}
					
				}
			}
			
		} else {
			tmpSpawnTime += 0.25f*Time.deltaTime;	
					
		}
	}
	
	/// <summary>
	/// Point numbers 1 to 12 select the matching prefab and transform pair; any other number spawns
	/// nothing.
	/// </summary>
	public virtual void antSpawnMgr(int spawnPos) { 
		  
		if (spawnPos == 1) {
			  Instantiate (antObject1, antSpawn1.position, antSpawn1.rotation);    
		} else if (spawnPos == 2) {
			Instantiate (antObject2, antSpawn2.position, antSpawn2.rotation);   
		} else if (spawnPos == 3) {
			Instantiate (antObject3, antSpawn3.position, antSpawn3.rotation);   
		} else if (spawnPos == 4) {
			Instantiate (antObject4, antSpawn4.position, antSpawn4.rotation);   
		} else if (spawnPos == 5) {
			Instantiate (antObject5, antSpawn5.position, antSpawn5.rotation);   
		} else if (spawnPos == 6) {
			Instantiate (antObject6, antSpawn6.position, antSpawn6.rotation);   
		} else if (spawnPos == 7) {
			Instantiate (antObject7, antSpawn7.position, antSpawn7.rotation);   
		} else if (spawnPos == 8) {
			Instantiate (antObject8, antSpawn8.position, antSpawn8.rotation);   
		} else if (spawnPos == 9) {
			Instantiate (antObject9, antSpawn9.position, antSpawn9.rotation);   
		} else if (spawnPos == 10) {
			Instantiate (antObject10, antSpawn10.position, antSpawn10.rotation);   
		} else if (spawnPos == 11) {
			Instantiate (antObject11, antSpawn11.position, antSpawn11.rotation);  
		} else if (spawnPos == 12) {
			Instantiate (antObject12, antSpawn12.position, antSpawn12.rotation);   
		}
	}
	
	/// <summary>
	/// After _time seconds this sets stage 1, which Update acts on at its next tick.
	/// </summary>
	public virtual IEnumerator startGame(float _time) { 
		yield return new WaitForSeconds (_time);

		waveEnabled = 1; 
	}
	
	/// <summary>
	/// Picks numSpawnPoint distinct points by redrawing duplicates: it draws 1 to 12 and keeps a
	/// draw only if no other slot holds that number. Example for 3: 4 is kept, a second 4 matches
	/// slot 0 and is redrawn, 9 is kept, 2 is kept, spawning at 4, 9 and 2.
	/// </summary>
	public virtual void randomSpawner(int numSpawnPoint) { 
		 spawnIndex = 0;
		  nextLoopStarts = 0;
		 matchable = 0;
		  // Clears this batch's slots; zeros never match a draw. nextLoopStarts becomes 1 only
		  // when the loop reaches its last index, so a count of 0 spawns nothing.
		  for (int j = 0; j < numSpawnPoint; j++) {
			 valueOld[j] = 0;
			 
			 
			 if(j == numSpawnPoint - 1)
			 {
				 nextLoopStarts = 1;
			 }
			 
		 }
		 
		  if((nextLoopStarts == 1))
		 {
			 while(spawnIndex < numSpawnPoint)
			 {
				 valueOld[spawnIndex] = Random.Range(1,13);
				 
				   for (int j = 0; j < numSpawnPoint; j++) {
				  	  if(spawnIndex != j && valueOld[spawnIndex] == valueOld[j])
				 	   { 
				 		   matchable = 1;
				  	  }
			
			   }
			   // A duplicate leaves spawnIndex as it is, so the same slot is redrawn; with 12
			   // requested, the last slot keeps drawing until the one unused number comes up.
			   if(matchable != 1)
			   {
				  antSpawnMgr(valueOld[spawnIndex]);
				  spawnIndex++;
			   }else
			   {
				 matchable = 0;
			   }
				 
				 
			 }
		 }

    }
}

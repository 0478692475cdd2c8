/*
 * Chooses one of three skybox materials at random for the main camera when the object starts.
 */
using UnityEngine;

public class skyboxload : MonoBehaviour {
	public Camera cam;
	public Material myMaterial1;
	public Material myMaterial2;
	public Material myMaterial3;
public	int rand;

	public virtual void  Start (){
		rand =10;

		rand = Random.Range(0,100);
		// Random.Range(0,100) gives 0 to 99, so 0–32 uses myMaterial1, 33–65 myMaterial2 and 66–99
		// myMaterial3.
		if (rand < 33)
			Camera.main.GetComponent<Skybox>().material = myMaterial1;
		else if (rand < 66)
			Camera.main.GetComponent<Skybox>().material = myMaterial2;
		else
			Camera.main.GetComponent<Skybox>().material = myMaterial3;
	
	
	}

	public virtual void  Update (){
	
	}
}

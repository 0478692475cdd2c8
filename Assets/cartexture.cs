/*
 * Gives the object one of four textures, chosen at random once at start.
 */
using UnityEngine;
	[System.Serializable]
public class cartexture : MonoBehaviour {
	
	// Use this for initialization
	
	public Texture mytex1;
	public Texture mytex2;
	public Texture mytex3;
	public Texture mytex4;
	public int rand;
	public int i;

	void Start () {
		
		rand = 0;
		// The integer overload yields 0 to 99, so i is 0 for 0–24, 1 for 25–50, 2 for 51–75 and 3
		// for 76–99; a rand of 50 picks mytex2.
		rand = Random.Range(0,100);
		i = 0;
		
		if(rand < 25)
			i = 0;
		else 
			if (rand <= 50)
				i = 1;
			else if (rand <= 75)
				i = 2;
		else
				i = 3;
		
		switch (i)
		{
		case 0:
			renderer.material.mainTexture = mytex1;
			break;
		case 1:
			renderer.material.mainTexture = mytex2;
			break; 
		case 2:
			renderer.material.mainTexture = mytex3;
			break;
		case 3:
			renderer.material.mainTexture = mytex4;
			break;	
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}

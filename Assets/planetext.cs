/*
 * Gives the object one of three textures when it starts, weighted so that mytex1 is by far the
 * most common.
 */
using UnityEngine;

public class planetext : MonoBehaviour {
	public Texture mytex1;
	public Texture mytex2;
	public Texture mytex3;
public	int rand;
public	int i;
	
	public virtual void  Start () {
		rand = 0;
		rand = Random.Range(0,100);
		i = 0;
		// Of the 100 possible values, 0–79 (80%) pick mytex1, 80–89 (10%) pick mytex2 and 90–99
		// (10%) pick mytex3.
		if (rand < 80)
						i = 0;
				else if (rand < 90)
						i = 1;
				else
						i = 2;
		
		switch (i) {
		case 0:
			renderer.material.mainTexture = mytex1;
				break;
		case 1:
			renderer.material.mainTexture = mytex2;
				break;
		case 2:
			renderer.material.mainTexture = mytex3;
				break;
		}
		
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	
	}
}

/*
 * Gives the object one of three textures at random when it starts, with roughly equal odds for
 * each.
 */
using UnityEngine;

public class hydrenttex : MonoBehaviour {
	
	public Texture mytex1;
	public Texture mytex2;
	public Texture mytex3;
public	int rand;
public	int i;
	

	public virtual void  Start () {
		rand =0;
		rand = Random.Range(0,100);
		i = 0;
		// Random.Range(0,100) gives 0 to 99, so 0–32 picks mytex1, 33–66 mytex2 and 67–99 mytex3.
		if (rand < 33)
						i = 0;
				else if (rand <= 66)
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
	
	
	public virtual void  Update (){
		
	}

}

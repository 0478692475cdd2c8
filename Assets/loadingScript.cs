using UnityEngine;
	[System.Serializable]
public class loadingScript : MonoBehaviour {
	
	//set the percentage as a percent rather than decimal.. number will look neater.
	public float percentageLoaded;
	public TextMesh loadingUI;
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Switches to "first" once it is fully streamed. Until then it shows the progress of
		// "first" times 100, so 0.42 shows 42.
		if(Application.GetStreamProgressForLevel("first")==1){
			Debug.Log(Application.GetStreamProgressForLevel("first").ToString());
			Application.LoadLevel("first");
		}
		else{
			percentageLoaded = (Application.GetStreamProgressForLevel("first")*100);
			Debug.Log(percentageLoaded.ToString());
			loadingUI.text = percentageLoaded.ToString();
		}
	}
}

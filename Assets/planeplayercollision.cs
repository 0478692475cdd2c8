/*
 * Resets jump and hit state when the player lands on a plane. Any collision clears both
 * GestureDetection flags, and a trigger from the pelvis bone during play also cross-fades iRadar
 * back to N-Run. gameOver saves This_Score, raises Lion_Score when it is beaten, resets score and
 * speed, and loads GameOver.
 */
using UnityEngine;
using System.Collections;
	[System.Serializable]
public class planeplayercollision : MonoBehaviour
{

	public GameObject iRadar;

    void Start()
    {
        
    }


    public IEnumerator MyWaitFunction(float delay)
    {
        // Yields each frame until Time.time passes the deadline.
        float timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
    }

    public void gameOver()
    {
        PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
        // Lion_Score only rises: a score of 120 over a stored 90 replaces it, while 80 does not.
        if (UpdaterScript.score > PlayerPrefs.GetInt("Lion_Score"))
            PlayerPrefs.SetInt("Lion_Score", UpdaterScript.score);
        UpdaterScript.score = 0;
        myFirstPersonController.forwardSpeed = myFirstPersonController.forwardSpeedBackup;
        Application.LoadLevel("GameOver");
        return;
    }

    void OnTriggerEnter(Collider other)
    {
		if(other.gameObject.name == "Bip01 Pelvis" && PONMenu.playing){
			if(GestureDetection.jumping)
					GestureDetection.jumping=false;
				
			if(GestureDetection.hitting)
					GestureDetection.hitting=false;
				
				
				// The flags are cleared before this check, so a missing iRadar only skips the
				// animation.
				if(iRadar==null){
						Debug.Log("Uh Oh, there is no Radar GO");
						return;
				}
			
				// A fade length of 0 switches to N-Run at once.
				iRadar.transform.animation.CrossFade("N-Run", 0);
			
		}
    }

	void OnCollisionEnter(Collision theCollision) {
		GestureDetection.jumping=false;
		GestureDetection.hitting=false;
	}
}

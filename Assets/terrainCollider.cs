/*
 * Resets jump and hit state when the player touches terrain. Any collision clears both
 * GestureDetection flags, and a pelvis trigger during play also finds RoyalKnight, cross-fades it
 * to run and hides its sword. gameOver saves This_Score, raises Lion_Score when it is beaten,
 * resets score and speed, and loads GameOver.
 */
using UnityEngine;
using System.Collections;
	[System.Serializable]
public class terrainCollider : MonoBehaviour
{

    public AudioClip deathSound;
	public GameObject iRadar;
    void Start()
    {
    }

    public void goRun()
    {

        transform.animation.Play("run");
    }

    public IEnumerator MyWaitFunction(float delay)
    {
        // Each frame the coroutine yields until Time.time reaches the deadline, so it lasts at
        // least delay seconds.
        float timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
    }

    public void gameOver()
    {
        PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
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
				
				// The search replaces any inspector value of iRadar on every entry, and
				// GameObject.Find returns only active objects.
				iRadar = GameObject.Find("RoyalKnight");
				
				if(iRadar==null){
						Debug.Log("Uh Oh, there is no Radar GO");
						return;
				}
			
				iRadar.transform.animation.CrossFade("run", 0);
				// Transform.Find with a plain name looks only among direct children, so the sword
				// must sit right under RoyalKnight.
				iRadar.transform.Find("sword").renderer.enabled=false;
			
		}

    }

	void OnCollisionEnter(Collision theCollision) {
		GestureDetection.jumping=false;
		GestureDetection.hitting=false;
	}
}

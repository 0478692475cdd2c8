/*
 * Clears GestureDetection.jumping on landing: any collision does it, but a trigger does it only
 * for an object named Player. gameOver stores the run's score, keeps the best in Lion_Score,
 * restores forward speed and loads the GameOver scene.
 */
using UnityEngine;
using System.Collections;
	[System.Serializable]
public class collision : MonoBehaviour
{

    public AudioClip deathSound;

    void Start()
    {
    }

    public void goRun()
    {

        transform.animation.Play("Run");
    }

    public IEnumerator MyWaitFunction(float delay)
    {
        // Yields once per frame until Time.time passes the deadline, so the wait lasts at least
        // delay seconds.
        float timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
    }

    public void gameOver()
    {
        PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
        // A missing Lion_Score reads as 0; a score of 120 against a stored 90 writes 120, while 80
        // leaves it.
        if (UpdaterScript.score > PlayerPrefs.GetInt("Lion_Score"))
            PlayerPrefs.SetInt("Lion_Score", UpdaterScript.score);
        UpdaterScript.score = 0;
        myFirstPersonController.forwardSpeed = myFirstPersonController.forwardSpeedBackup;
        Application.LoadLevel("GameOver");
        return;
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("TRIGGER " + gameObject.name + " with " + other.gameObject.name);
        if (other.gameObject.name == "Player")
        {
            GestureDetection.jumping = false;
        }

    }

    void OnCollisionEnter(Collision theCollision)
    {
        Debug.Log(gameObject.name + " with " + theCollision.gameObject.name);
        GestureDetection.jumping = false;
       
    }
}

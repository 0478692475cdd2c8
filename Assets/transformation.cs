using UnityEngine;
	[System.Serializable]
public class transformation : MonoBehaviour
{
    public Transform startMarker;
	
	public Transform endMarker;

	public float speed = 1.0F;
	
	// Time when the movement started.
	private float startTime;
	
	// Total distance between the markers.
	private float journeyLength;

  public Transform target;
  public float smooth = 5.0f;    
    // Use this for initialization
    void Start() {
		// Keep a note of the time the movement started.
		startTime = Time.time;
		
		// Calculate the journey length.
		journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
    }

   /// <summary>
   /// Fraction of the path is elapsed time times speed over distance. With speed 1 over 10 units,
   /// the end is reached after 10 s, and Lerp clamps there.
   /// </summary>
   void Update(){
		// Distance moved = time * speed.
		float distCovered = (Time.time - startTime) * speed;
		
		// Fraction of journey completed = current distance divided by total distance.
		float fracJourney = distCovered / journeyLength;
		
		// Set our position as a fraction of the distance between the markers.
		transform.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney);
   }
	
}

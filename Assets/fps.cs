/*
 * Measures the framerate over half-second windows and writes the latest average to the ew text
 * every frame.
 */
using UnityEngine;
	[System.Serializable]
public class fps : MonoBehaviour {

	
	public GUIText ew;
	
	public  int m_frameCounter = 0;
    public  float m_timeCounter = 0.0f;
    public  float m_lastFramerate = 0.0f;
    public float m_refreshTime;
	
	public string apiv;
	
	void Start () {
		m_frameCounter = 0;
		m_timeCounter = 0.0f;
        m_lastFramerate = 0.0f;
		m_refreshTime = 0.5f;
	}
	
	void Update () {
		// Frames and elapsed time build up until the window reaches m_refreshTime; for example, 30
		// frames over 0.5 s give 60.
		if( m_timeCounter < m_refreshTime )
			{
			m_timeCounter += Time.deltaTime;	
			 m_frameCounter++;
		
			
		}
		else
		{
			//This code will break if you set your m_refreshTime to 0, which makes no sense.
			m_lastFramerate = (float)m_frameCounter/m_timeCounter;
			// The frame that computes the average adds neither a count nor its deltaTime.
			m_frameCounter = 0;
			m_timeCounter = 0.0f;
		}

		ew.text = string.Empty + m_lastFramerate;
	
	}
}

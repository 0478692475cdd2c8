/*
 * Collects a coin when the player's pelvis bone enters its trigger: it plays a sound, adds
 * coinmultiplier coins, refreshes the coin text and hides the coin.
 */
using UnityEngine;
	[System.Serializable]
public class coinpick : MonoBehaviour {
	public GUIText coinscore;
	public AudioClip ticSound;
	public bool once = false;

	// Use this for initialization
	void Start () {
		
	}

    void OnTriggerEnter (Collider other) {
        if(other.gameObject.name == "Bip01 Pelvis" && !once)
        {
            // Only the renderer is hidden, so once keeps later entries from counting again.
            once = true;
			audio.volume = 0.6f;
						audio.PlayOneShot( ticSound );
			UpdaterScript.coincount += (1 * UpdaterScript.coinmultiplier);
			coinscore.text = string.Empty + UpdaterScript.coincount;
			gameObject.renderer.enabled = false;
		}
    }
}

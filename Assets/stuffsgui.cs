/*
 * Runs an upgrade shop for three items (coin, jet and shield). Each item has a level from 1 to 5,
 * stored in PlayerPrefs and paid for from "Total_Coin". While pause1.shopping is set, a single
 * touch is raycast from cam, and a Began touch on an object named jetbuy, coinbuy or shieldbuy
 * calls the matching buy method. The buy methods check funds and level, raise the level, deduct
 * the coins, update both coin labels and play tap, then call the item's Status method. Each Status
 * method repaints five level markers and calls setDistances, which rereads all three levels, sets
 * the labels and prices, and stores each item's distance for its level in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class stuffsgui : MonoBehaviour
{
	private Ray ray;
	public RaycastHit hit;
	public Texture cmytex1;
	public Texture cmytex2;
	public Texture jmytex1;
	public Texture jmytex2;
	public Texture smytex1;
	public Texture smytex2;
	public Transform j1;
	public Transform j2;
	public Transform j3;
	public Transform j4;
	public Transform j5;
	/// <summary>
	/// Cached jet level, refreshed from PlayerPrefs by JetStatus and setDistances.
	/// </summary>
	public int jetstate = 0;
	public Transform s1;
	public Transform s2;
	public Transform s3;
	public Transform s4;
	public Transform s5;
	/// <summary>
	/// Cached shield level, refreshed by ShieldStatus and setDistances.
	/// </summary>
	public int shieldstate = 0;
	/// <summary>
	/// Cached coin-upgrade level, refreshed by CoinStatus and setDistances.
	/// </summary>
	public int coinstate = 0;
	public Transform c1;
	public Transform c2;
	public Transform c3;
	public Transform c4;
	public Transform c5;
	/// <summary>
	/// Coin balance, reread from PlayerPrefs at the start of each purchase.
	/// </summary>
	public int totalcoin = 0;
	/// <summary>
	/// The three prices hold the cost of each item's next level; setDistances sets them, and they
	/// are 0 at level 5.
	/// </summary>
	public int coinprice = 0;
	public int jetprice = 0;
	public int shieldprice = 0;
	public TextMesh coingui;
	public GUIText totalcoingui;
	public TextMesh cdist;
	public TextMesh jdist;
	public TextMesh sdist;
	public TextMesh cprice;
	public TextMesh jprice;
	public TextMesh sprice;
	public TextMesh cbuy;
	public TextMesh jbuy;
	public TextMesh sbuy;
	public AudioClip tap;
	public Camera cam;
	public virtual void Start()
	{
		coingui.text = string.Empty + PlayerPrefs.GetInt("Total_Coin", 0);
		// Each of these status calls ends in setDistances, so every price is set before any
		// purchase can run.
		CoinStatus();
		JetStatus();
		ShieldStatus();
		cbuy.active = true;
		jbuy.active = true;
		sbuy.active = true;
	}
	
	public virtual void setDistances()
	{
		// A default of 1 means a player with no saved data starts at level 1.
		coinstate = PlayerPrefs.GetInt("coinstate", 1);
		jetstate = PlayerPrefs.GetInt("jetstate", 1);
		shieldstate = PlayerPrefs.GetInt("shieldstate", 1);
		// Levels outside 1–5 match no case, which leaves the labels, the price and the stored
		// distance unchanged.
		switch (coinstate)
		{
		case 1:
			cdist.text = "600 M";
			PlayerPrefs.SetInt("coindistance", 600);
			cprice.text = "500";
			coinprice = 500;
			// Only level 1 sets the buy button active; other levels leave its state as it is.
			cbuy.active = true;
			break;
		case 2:
			cdist.text = "700 M";
			PlayerPrefs.SetInt("coindistance", 700);
			cprice.text = "1000";
			coinprice = 1000;
			break;
		case 3:
			cdist.text = "800 M";
			PlayerPrefs.SetInt("coindistance", 800);
			cprice.text = "5000";
			coinprice = 5000;
			break;
		case 4:
			cdist.text = "900 M";
			PlayerPrefs.SetInt("coindistance", 900);
			cprice.text = "10000";
			coinprice = 10000;
			break;
		case 5:
			cdist.text = "1000 M";
			PlayerPrefs.SetInt("coindistance", 1000);
			// At level 5 the price drops to 0 and the label reads FULL; coinbuy then refuses the
			// purchase through its level check, not through the price.
			cprice.text = "FULL";
			coinprice = 0;
			break;
		}
		switch (jetstate)
		{
		case 1:
			jdist.text = "600 M";
			PlayerPrefs.SetInt("jetdistance", 600);
			jprice.text = "500";
			jetprice = 500;
			jbuy.active = true;
			break;
		case 2:
			jdist.text = "700 M";
			PlayerPrefs.SetInt("jetdistance", 700);
			jprice.text = "1000";
			jetprice = 1000;
			break;
		case 3:
			jdist.text = "800 M";
			PlayerPrefs.SetInt("jetdistance", 800);
			jprice.text = "5000";
			jetprice = 5000;
			break;
		case 4:
			jdist.text = "900 M";
			PlayerPrefs.SetInt("jetdistance", 900);
			jprice.text = "10000";
			jetprice = 10000;
			break;
		case 5:
			jdist.text = "1000 M";
			PlayerPrefs.SetInt("jetdistance", 1000);
			jprice.text = "FULL";
			jetprice = 0;
			break;
		}
		switch (shieldstate)
		{
		case 1:
			sdist.text = "400 M";
			PlayerPrefs.SetInt("shielddistance", 400);
			sprice.text = "500";
			shieldprice = 500;
			sbuy.active = true;
			break;
		case 2:
			sdist.text = "550 M";
			PlayerPrefs.SetInt("shielddistance", 550);
			sprice.text = "1000";
			shieldprice = 1000;
			break;
		case 3:
			sdist.text = "700 M";
			PlayerPrefs.SetInt("shielddistance", 700);
			sprice.text = "5000";
			shieldprice = 5000;
			break;
		case 4:
			sdist.text = "850 M";
			PlayerPrefs.SetInt("shielddistance", 850);
			sprice.text = "10000";
			shieldprice = 10000;
			break;
		case 5:
			sdist.text = "1000 M";
			PlayerPrefs.SetInt("shielddistance", 1000);
			sprice.text = "FULL";
			shieldprice = 0;
			break;
		}
		coingui.text = PlayerPrefs.GetInt("Total_Coin", 0) + string.Empty;
	}
	
	public virtual void coinbuy()
	{
		totalcoin = PlayerPrefs.GetInt("Total_Coin", 0);
		// Example: with a balance of 1200 at level 2 (price 1000), the level becomes 3 and the
		// balance 200, and CoinStatus then sets the next price to 5000.
		if (totalcoin >= coinprice && PlayerPrefs.GetInt("coinstate", 1) < 5)
		{
			// The new level and the new balance are both computed from values read in this call,
			// not from the cached fields.
			PlayerPrefs.SetInt("coinstate", PlayerPrefs.GetInt("coinstate", 1) + 1);
			PlayerPrefs.SetInt("Total_Coin", totalcoin - coinprice);
			coingui.text = string.Empty + (totalcoin - coinprice);
			totalcoingui.text = string.Empty + (totalcoin - coinprice);
			// CoinStatus must follow the PlayerPrefs writes, so that it reads the new level and
			// refreshes coinprice.
			CoinStatus();
			// audio is this object's AudioSource; every successful purchase plays tap at full
			// volume.
			audio.volume = 1;
			audio.PlayOneShot(tap);
		}
	}
	
	public virtual void jetbuy()
	{
		totalcoin = PlayerPrefs.GetInt("Total_Coin", 0);
		if (totalcoin >= jetprice && PlayerPrefs.GetInt("jetstate", 1) < 5)
		{
			PlayerPrefs.SetInt("jetstate", PlayerPrefs.GetInt("jetstate", 1) + 1);
			PlayerPrefs.SetInt("Total_Coin", totalcoin - jetprice);
			coingui.text = string.Empty + (totalcoin - jetprice);
			totalcoingui.text = string.Empty + (totalcoin - jetprice);
			audio.volume = 1;
			audio.PlayOneShot(tap);
			// JetStatus reads the level just written and updates jetprice for the next purchase.
			JetStatus();
		}
	}
	
	public virtual void shieldbuy()
	{
		totalcoin = PlayerPrefs.GetInt("Total_Coin", 0);
		if (totalcoin >= shieldprice && PlayerPrefs.GetInt("shieldstate", 1) < 5)
		{
			PlayerPrefs.SetInt("shieldstate", PlayerPrefs.GetInt("shieldstate", 1) + 1);
			PlayerPrefs.SetInt("Total_Coin", totalcoin - shieldprice);
			coingui.text = string.Empty + (totalcoin - shieldprice);
			totalcoingui.text = string.Empty + (totalcoin - shieldprice);
			// ShieldStatus reads the level just written and updates shieldprice for the next
			// purchase.
			ShieldStatus();
			audio.volume = 1;
			audio.PlayOneShot(tap);
		}
	}
	
	public virtual void CoinStatus()
	{
		coinstate = PlayerPrefs.GetInt("coinstate", 1);
		Debug.Log("Start");
		// All five markers are first reset to cmytex2, then markers 1 up to coinstate get cmytex1;
		// level 3, for example, lights c1 to c3.
		c1.renderer.material.mainTexture = cmytex2;
		c2.renderer.material.mainTexture = cmytex2;
		c3.renderer.material.mainTexture = cmytex2;
		c4.renderer.material.mainTexture = cmytex2;
		c5.renderer.material.mainTexture = cmytex2;
		// For a level outside 1–5, every marker stays on cmytex2.
		if (coinstate >= 1 && coinstate <= 5)
		{
			if (coinstate >= 5)
			{
				c5.renderer.material.mainTexture = cmytex1;
			}
			if (coinstate >= 4)
			{
				c4.renderer.material.mainTexture = cmytex1;
			}
			if (coinstate >= 3)
			{
				c3.renderer.material.mainTexture = cmytex1;
			}
			if (coinstate >= 2)
			{
				c2.renderer.material.mainTexture = cmytex1;
			}
			c1.renderer.material.mainTexture = cmytex1;
		}
		// setDistances rereads all three levels, so any status call refreshes the labels and
		// prices of every item.
		setDistances();
	}
	
	public virtual void ShieldStatus()
	{
		shieldstate = PlayerPrefs.GetInt("shieldstate", 1);
		Debug.Log("Start");
		// Same marker scheme as CoinStatus, using the shield textures and s1 to s5.
		s1.renderer.material.mainTexture = smytex2;
		s2.renderer.material.mainTexture = smytex2;
		s3.renderer.material.mainTexture = smytex2;
		s4.renderer.material.mainTexture = smytex2;
		s5.renderer.material.mainTexture = smytex2;
		if (shieldstate >= 1 && shieldstate <= 5)
		{
			if (shieldstate >= 5)
			{
				s5.renderer.material.mainTexture = smytex1;
			}
			if (shieldstate >= 4)
			{
				s4.renderer.material.mainTexture = smytex1;
			}
			if (shieldstate >= 3)
			{
				s3.renderer.material.mainTexture = smytex1;
			}
			if (shieldstate >= 2)
			{
				s2.renderer.material.mainTexture = smytex1;
			}
			s1.renderer.material.mainTexture = smytex1;
		}
		setDistances();
	}
	
	public virtual void JetStatus()
	{
		jetstate = PlayerPrefs.GetInt("jetstate", 1);
		Debug.Log("Start");
		// Same marker scheme as CoinStatus, using the jet textures and j1 to j5.
		j1.renderer.material.mainTexture = jmytex2;
		j2.renderer.material.mainTexture = jmytex2;
		j3.renderer.material.mainTexture = jmytex2;
		j4.renderer.material.mainTexture = jmytex2;
		j5.renderer.material.mainTexture = jmytex2;
		if (jetstate >= 1 && jetstate <= 5)
		{
			if (jetstate >= 5)
			{
				j5.renderer.material.mainTexture = jmytex1;
			}
			if (jetstate >= 4)
			{
				j4.renderer.material.mainTexture = jmytex1;
			}
			if (jetstate >= 3)
			{
				j3.renderer.material.mainTexture = jmytex1;
			}
			if (jetstate >= 2)
			{
				j2.renderer.material.mainTexture = jmytex1;
			}
			j1.renderer.material.mainTexture = jmytex1;
		}
		setDistances();
	}
	
	public virtual void Update()
	{
		if (Input.touchCount == 1)
		{
			// pause1.shopping is a static flag; single touches are ignored unless it is set.
			if (pause1.shopping)
			{
				ray = cam.ScreenPointToRay(Input.GetTouch(0).position);
				// The raycast runs on every frame with one touch, but a purchase fires only on
				// TouchPhase.Began, so holding a finger on a button buys just once.
				if (Physics.Raycast(ray, out hit))
				{
					if (hit.transform.name == "jetbuy")
					{
						if (Input.GetTouch(0).phase == TouchPhase.Began)
						{
							Debug.Log("JETBUY");
							jetbuy();
						}
					}
					if (hit.transform.name == "coinbuy")
					{
						if (Input.GetTouch(0).phase == TouchPhase.Began)
						{
							Debug.Log("coinbuy");
							coinbuy();
						}
					}
					if (hit.transform.name == "shieldbuy")
					{
						if (Input.GetTouch(0).phase == TouchPhase.Began)
						{
							Debug.Log("shieldbuy");
							shieldbuy();
						}
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

/*
 * Shows a stored coin level by texturing five objects: every slot starts with mytex2, then slots 1
 * through coinstate switch to mytex1.
 */
using UnityEngine;
using System;


[System.Serializable]
public class coinscale : MonoBehaviour {

	public Texture mytex1,mytex2;
	public int rand;
	public int i;
	public int coinstate;

	public Transform s1,s2,s3,s4,s5;

	public void Start () {
		// A missing key defaults to 1, which lights one slot.
		coinstate=PlayerPrefs.GetInt("coinstate",1);
		
		Debug.Log("Start");
		s1.renderer.material.mainTexture=mytex2;
		s2.renderer.material.mainTexture=mytex2;
		s3.renderer.material.mainTexture=mytex2;
		s4.renderer.material.mainTexture=mytex2;
		s5.renderer.material.mainTexture=mytex2;
		// Each case falls through by goto, so coinstate 3 marks s3, s2 and s1. Values outside 1–5,
		// such as 0, leave all five slots on mytex2.
		switch(coinstate)
		{
			case 5:
			s5.renderer.material.mainTexture=mytex1;
			goto case 4;
			case 4:
			s4.renderer.material.mainTexture=mytex1;
			goto case 3;
			case 3:
			s3.renderer.material.mainTexture=mytex1;
			goto case 2;
			case 2:
			s2.renderer.material.mainTexture=mytex1;
			goto case 1;
			case 1:
			s1.renderer.material.mainTexture=mytex1;
			break;
		}
	}
	
	public void Update () {
	
	}
}

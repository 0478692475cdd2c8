/*
 * Draws on-screen buttons, one column per animation category, that play the named clip and then
 * fade back to idle; it also runs in edit mode. The constructor fills the name lists, Start
 * fetches the Animation, OnGUI draws the columns, and each button press starts GoAnim as a
 * coroutine.
 */
using UnityEngine;
using System.Collections;
[ExecuteInEditMode]
public class robo_animationCheck_free : MonoBehaviour {
 	private Animation anim;
	private string[] loops; 
	private string[] combos;
	private string[] kick;
	private string[] punch; 
	private string[] rest; 
	
	public robo_animationCheck_free (){
		loops = new string[]{"loop_idle", "loop_run_funny", "loop_walk_funny"};
		combos = new string[] {"cmb_street_fight"};
		kick = new string[] {"kick_jump_right", "kick_lo_right"};
		punch = new string[] {"punch_hi_left", "punch_hi_right"};
		rest = new string[] {"def_head", "final_head", "jump", "xhit_body", "xhit_head"};


	}
       
    public virtual void Start ()
	{
		anim = GetComponent<Animation>();
		// Plays the funny run loop four times faster than normal.
		anim["loop_run_funny"].speed = 4;
	}
     
    public virtual void OnGUI ()
	{
		// Columns are placed 160 pixels apart: each is 150 wide, with a 10 pixel gap between them.
		CategoryView("loops", loops, 10);
		CategoryView("combos", combos, 170);
		CategoryView("kicks", kick, 330);
		CategoryView("punches", punch, 490);
		CategoryView("the rest", rest, 650);
	}
	
	public virtual void  CategoryView ( string nme,   string[] cat,   int x  ){
		GUI.Box(new Rect(x, 10, 150, 25), nme);
		// Buttons start at y 35, just under the 25-pixel header box, and each is 25 pixels below
		// the one before. For example, the third entry sits at y 85.
		for (int i = 0; i < cat.Length; i++) if (GUI.Button(new Rect(x, 35 + 25 * i, 150, 25), cat[i] )) StartCoroutine(GoAnim(cat[i]));
	}
	
	public virtual IEnumerator  GoAnim ( string nme  ) {
		anim.CrossFade(nme);
		while(anim != null && anim.IsPlaying(nme)) yield return null;
		anim.CrossFade("loop_idle");
	}
}

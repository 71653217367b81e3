/*
 * Exposes a static instance whose PlayAnimation restarts the SpeedBar state from its beginning on
 * this object's Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeBarManager : MonoBehaviour {


    Animator anim;

    public static TimeBarManager ins;
	
	void Start () {
        ins = this;

        anim = GetComponent<Animator>();
    }
	
	
	void Update () {
		
	}

    public void PlayAnimation()
    {
        anim.Play("SpeedBar", -1, 0);
    }
}

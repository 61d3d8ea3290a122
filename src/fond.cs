/*
 * Fades out a background and removes it after 1.5 s.
 */
using UnityEngine;

public class fond : MonoBehaviour {
	public TweenAlpha thisTween;
	public void FadeOut(){
		thisTween.enabled=true;
		Destroy(gameObject,1.5f);
	}



}

/*
 * Moves a balloon up each frame and removes it above y 800; a press hands it to
 * calculatrice.DetroyFluffy.
 */
using UnityEngine;

public class fluffyCode : MonoBehaviour {
	public float moveSpeed;
	public UISprite mySprite;
	private Transform myTransform;
	public calculatrice myCalc;

	void Start(){
		myTransform=transform;
	}
	void Update () {
		// The rise is per frame, not per second.
		myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y+moveSpeed,0);
		if(myTransform.localPosition.y>800){
			Destroy(gameObject);
		}
	}
	void OnPress(bool isDown){
		if(isDown==true){
			myCalc.DetroyFluffy(gameObject);
		}
	}


}

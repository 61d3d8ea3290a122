/*
 * Slides the object 2 units left or right, each with 50% chance.
 */
using UnityEngine;

public class getOut : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(Random.Range(0,100)<50){
			iTween.MoveBy(gameObject,iTween.Hash("x",2,"easeType","easeInOutBack", "delay", .3f, "time", .7f));
		}else{
			iTween.MoveBy(gameObject,iTween.Hash("x",-2,"easeType","easeInOutBack", "delay", .3f, "time", .7f));
		}
		// The slide ends at 1.0 s, before this removal.
		Destroy(gameObject,2);
	
	}
	

}

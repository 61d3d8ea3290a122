using UnityEngine;

public class Pet : MonoBehaviour {

	void Start () {
		// Drops 2 units after a 0.3 s delay, with a random sideways shift of -2 to
		// 2. The tween ends at 2.3 s, well before the 6 s destroy.
		iTween.MoveBy(gameObject,iTween.Hash("y",-2,"x",Random.value*4-2,"easeType","easeInOutBack", "delay", .3f, "time", 2f));
		Destroy(gameObject,6);
	}
}

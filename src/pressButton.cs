/*
 * A bouton value of 0 starts the game; any other value opens a web page.
 */
using UnityEngine;

public class pressButton : MonoBehaviour {
	public int bouton;
	void OnPress(bool isDown){

		if(isDown==true){
			if(bouton==0){
				GameObject.Find("Camera").GetComponent<calculatrice>().RunGame();
			}else{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.renroto.fluffyballoondonate");
			}
		}
	}

}

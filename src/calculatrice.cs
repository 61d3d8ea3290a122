/*
 * Runs the game from one scene object. Every 3 s it swaps the background. After RunGame, it spawns
 * balloons each second under FluffyPanel. Each balloon gets a reference back to this component, so
 * a press calls DetroyFluffy, which swaps the balloon for a pet or a burst effect plus a sound.
 */
using UnityEngine;


public class calculatrice : MonoBehaviour {

	public GameObject Fluffy;
	public GameObject Fond;
	public GameObject FXBack;
	public GameObject Pet;
	private GameObject OldFond;
	private GameObject NewFond;
	private Transform FluffyPanel;
	private calculatrice myCalc;
	private AudioSource soundEffectsSource;
	public GameObject[] DestroyEffect;
	public AudioClip[] DestroySounds;
	public AudioClip[] AppearSounds;

	// Use this for initialization
	void Start () {
		// Start finds the panel, the first background and the sound source by object name, and the
		// timers below rely on these lookups.
		FluffyPanel=GameObject.Find("FluffyPanel").transform;
		NewFond = GameObject.Find("Fond");
		InvokeRepeating("ChangeFond",3,3);
		myCalc=gameObject.GetComponent<calculatrice>();
		soundEffectsSource=GameObject.Find("Sound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}

	public void RunGame(){
		iTween.MoveBy(GameObject.Find("PanelIntro"),iTween.Hash("x",2,"easeType","easeInOutExpo","time",.7f));
		// Cancelling first keeps repeated presses from stacking several spawners.
		CancelInvoke("BallonGame");
		InvokeRepeating("BallonGame",1,1);
	}
	private void BallonGame(){
		// The integer maximum is exclusive, so this gives 1 or 2 balloons, speeds of 1 to 4 and
		// sprites color1 to color5.
		int nbrFluffy=Random.Range(1,3);
		for(int i=0;i<nbrFluffy;i++){
			GameObject newFluffy=Instantiate(Fluffy) as GameObject;
			newFluffy.name="fluffy";
			newFluffy.transform.parent=FluffyPanel;
			newFluffy.transform.localPosition=new Vector3(Random.Range(-150,150),-.15f,0);
			fluffyCode fluFly=newFluffy.GetComponent<fluffyCode>();
			fluFly.moveSpeed=Random.Range(1,5);
			fluFly.mySprite.spriteName="color"+Random.Range(1,6);
			fluFly.myCalc=myCalc;
		}
	}

	private void ChangeFond(){
		OldFond=NewFond;
		// During the crossfade, the outgoing and incoming backgrounds sit at depths 35 and 90.
		OldFond.transform.localPosition=new Vector3(0,0,35);
		NewFond=Instantiate(Fond) as GameObject;
		NewFond.transform.parent=OldFond.transform.parent;
		NewFond.transform.localPosition=new Vector3(0,0,90);
		NewFond.transform.localScale=new Vector3(1129,1129,1);
		NewFond.GetComponent<UISprite>().spriteName="fond"+Random.Range(1,6);
		OldFond.GetComponent<fond>().FadeOut();
	}
	public void DetroyFluffy(GameObject FlufDestroy){
		Vector3 pos=FlufDestroy.transform.localPosition;
		Destroy(FlufDestroy);
		// This draws 1 to 99, so 29 of 99 draws (about 29%) give a pet.
		int nbr=Random.Range(1,100);
		if(nbr<30){
			GameObject effect=Instantiate(Pet) as GameObject;
			effect.name="pet";
			// Reparenting keeps the world scale, so the prefab's local scale is saved and
			// restored.
			Vector3 scaleVal=effect.transform.localScale;
			effect.transform.parent=FluffyPanel;
			effect.transform.localPosition=pos;
			effect.transform.localScale=scaleVal;
			effect.GetComponent<UISprite>().spriteName="pet"+Random.Range(1,7);
			soundEffectsSource.PlayOneShot(AppearSounds[Random.Range(0,AppearSounds.Length)]);
		}else{
			GameObject effect=Instantiate(DestroyEffect[Random.Range(0,DestroyEffect.Length)]) as GameObject;
			Vector3 ScaleVal=effect.transform.localScale;
			effect.transform.parent=FluffyPanel;
			effect.transform.localPosition=pos;
			effect.transform.localScale=ScaleVal;
			GameObject fxBack=Instantiate(FXBack) as GameObject;
			ScaleVal=fxBack.transform.localScale;
			fxBack.transform.parent=FluffyPanel;
			fxBack.transform.localPosition=pos;
			fxBack.transform.localScale=ScaleVal;
			// The backing flash lasts only 0.3 s.
			Destroy(fxBack,.3f);
			soundEffectsSource.PlayOneShot(DestroySounds[Random.Range(0,DestroySounds.Length)]);
		}
	}
}

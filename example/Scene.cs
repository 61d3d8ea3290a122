// Plays the editor's and the screen's part: builds the scene, plays typed lines, prints the sprites.
using System;
using UnityEngine;

public static class Scene {
	/// <summary>
	/// The GameObject constructor has already put the object in Engine.scene with a Transform, and
	/// the UISprite makes Main print it.
	/// </summary>
	static GameObject Make(string name,string sprite){
		GameObject made=new GameObject(name);
		made.AddComponent<UISprite>().spriteName=sprite;
		return made;
	}
	/// <summary>
	/// Out of Engine.scene, Frame no longer runs the object's behaviours and Main no longer prints
	/// it, so it lives only in the field that stores it.
	/// </summary>
	static GameObject Prefab(GameObject made){
		Engine.scene.Remove(made);
		return made;
	}
	static GameObject Fond(){
		GameObject made=Make("Fond","fond1");
		// The tween is disabled so that Frame skips its Update, and the sprite's alpha stays at 1
		// until the tween is enabled.
		made.AddComponent<fond>().thisTween=made.AddComponent<TweenAlpha>();
		made.GetComponent<TweenAlpha>().enabled=false;
		return made;
	}

	public static void Load(){
		Engine.Clear();
		Fond();
		new GameObject("FluffyPanel");
		new GameObject("Sound").AddComponent<AudioSource>();
		GameObject intro=Make("PanelIntro","intro");
		for(int i=0;i<2;i++){
			GameObject button=Make(i==0?"Play":"Donate","button");
			button.transform.parent=intro.transform;
			button.AddComponent<pressButton>().bouton=i;
		}
		calculatrice calc=new GameObject("Camera").AddComponent<calculatrice>();
		calc.Fluffy=Prefab(Make("Fluffy","color1"));
		calc.Fluffy.AddComponent<fluffyCode>().mySprite=calc.Fluffy.GetComponent<UISprite>();
		calc.Fond=Prefab(Fond());
		calc.FXBack=Prefab(Make("FXBack","flash"));
		calc.Pet=Prefab(Make("Pet","pet1"));
		calc.Pet.AddComponent<Pet>();
		calc.DestroyEffect=new GameObject[]{Prefab(Make("Burst","burst"))};
		calc.DestroyEffect[0].AddComponent<getOut>();
		calc.DestroySounds=new AudioClip[]{new AudioClip{name="pop"}};
		calc.AppearSounds=new AudioClip[]{new AudioClip{name="appear"}};
	}

	/// <summary>
	/// A "press" line sends OnPress true and then false to each component of the first object with
	/// that name, as a click would; a name that matches nothing sends nothing.
	/// </summary>
	public static void Do(string line){
		string[] words=line.Split(' ');
		GameObject pressed=words[0]=="press"?GameObject.Find(words[1]):null;
		if(pressed!=null){
			pressed.SendMessage("OnPress",true);
			pressed.SendMessage("OnPress",false);
		}
		// Seconds become whole frames at 30 per second, truncated, so "wait 1.5" runs 45 frames;
		// any other line runs one frame, with the parsed key held only during it.
		int frames=words[0]=="wait"?(int)(float.Parse(words[1])*30):1;
		for(int i=0;i<frames;i++) Engine.Frame(words[0]=="key"?Enum.Parse<KeyCode>(words[1]):null);
	}

	public static void Main(){
		Load();
		string line;
		while(!Application.quit&&(line=Console.ReadLine())!=null){
			Do(line);
			foreach(GameObject shown in Engine.scene){
				UISprite sprite=shown.GetComponent<UISprite>();
				if(sprite!=null) Console.WriteLine(shown.name+" "+sprite.spriteName+" "+shown.transform.localPosition+" "+sprite.alpha);
			}
		}
	}
}

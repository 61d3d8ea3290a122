// Stand-in for iTween: MoveBy moves by "x" and "y" over "time" after "delay", at an even pace whatever the easeType.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	float elapsed,done;

	public static Hashtable Hash(params object[] args){
		Hashtable hash=new Hashtable();
		for(int i=0;i<args.Length;i+=2) hash[args[i]]=args[i+1];
		return hash;
	}
	public static void MoveBy(GameObject target,Hashtable args){
		target.AddComponent<iTween>().args=args;
	}
	float Get(string key){
		return args.ContainsKey(key)?Convert.ToSingle(args[key]):0;
	}
	void Update () {
		elapsed+=Time.deltaTime;
		float now=Math.Clamp((elapsed-Get("delay"))/Get("time"),0,1);
		transform.localPosition=transform.localPosition+new Vector3(Get("x")*(now-done),Get("y")*(now-done),0);
		done=now;
	}
}

// Stand-in for NGUI: a sprite's name and alpha, and an alpha tween.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
	public float alpha=1;
}

// Once enabled, takes its sprite's alpha from 1 to 0 over 1 s.
public class TweenAlpha : MonoBehaviour {
	float elapsed;
	void Update () {
		elapsed+=Time.deltaTime;
		gameObject.GetComponent<UISprite>().alpha=System.Math.Max(0,1-elapsed);
	}
}

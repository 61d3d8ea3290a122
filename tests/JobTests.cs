/*
 * Drives the example scene as a player would: each test reloads it through Play, feeds input lines
 * to Scene.Do, and then checks objects in the static Engine.scene list or the text captured from
 * Console. xUnit makes a new instance for each test, so each test has its own StringWriter, and
 * Play points Console at it so that printed sound and open lines can be asserted. Waits follow the
 * fixed 30 frames per second, so "wait 1.5" advances 45 frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The jobs as a player plays them: the example's scene, fed its input lines.
public class JobTests {
	StringWriter output=new StringWriter();

	/// <summary>
	/// Find compares names exactly, so this looks for an object named fluffy, not the Fluffy prefab
	/// that Load keeps out of the scene, and it gives null when there is none.
	/// </summary>
	GameObject Play(params string[] lines){
		Scene.Load();
		Console.SetOut(output);
		foreach(string line in lines) Scene.Do(line);
		return GameObject.Find("fluffy");
	}

	[Fact]
	public void BackgroundIsSwappedAndTheOldOneFadesAway(){
		Play("wait 3.1");
		GameObject old=GameObject.Find("Fond"),swapped=GameObject.Find("Fond(Clone)");
		Assert.Equal(35,old.transform.localPosition.z);
		Assert.True(old.GetComponent<UISprite>().alpha<1);
		Assert.Equal(new Vector3(1129,1129,1),swapped.transform.localScale);
		Assert.Matches("^fond[1-5]$",swapped.GetComponent<UISprite>().spriteName);
		Scene.Do("wait 1.5");
		Assert.DoesNotContain(old,Engine.scene);
	}

	[Fact]
	public void PlaySlidesTheIntroAndSpawnsBalloons(){
		GameObject balloon=Play("press Play","wait 1.1");
		// The third argument compares the two values to 3 decimal places.
		Assert.Equal(2,GameObject.Find("PanelIntro").transform.localPosition.x,3);
		Assert.Matches("^color[1-5]$",balloon.GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void BalloonRisesUntilPastTheTop(){
		GameObject balloon=Play("press Play","wait 1.1");
		float y=balloon.transform.localPosition.y;
		Scene.Do("");
		Assert.Equal(y+balloon.GetComponent<fluffyCode>().moveSpeed,balloon.transform.localPosition.y);
		for(int i=0;i<900&&Engine.scene.Contains(balloon);i++) Scene.Do("");
		Assert.InRange(balloon.transform.localPosition.y,800.1f,805);
	}

	[Fact]
	public void PressPopsABalloonIntoAPetOrABurst(){
		Play("press Play");
		string heard="";
		for(int i=0;i<80&&!(heard.Contains("appear")&&heard.Contains("pop"));i++){
			Scene.Do("wait 1");
			GameObject balloon=GameObject.Find("fluffy");
			Vector3 where=balloon.transform.localPosition;
			// Cleared before each press so that the checks below see only that press's output.
			output.GetStringBuilder().Clear();
			Scene.Do("press fluffy");
			Assert.DoesNotContain(balloon,Engine.scene);
			heard+=output;
			string made=output.ToString()=="sound appear\n"?"pet":"FXBack(Clone)";
			Assert.Equal(where,Engine.scene.FindLast(g=>g.name==made).transform.localPosition);
		}
		Assert.Contains("pop",heard);
		Assert.Contains("appear",heard);
	}

	[Fact]
	public void DonateOpensTheStorePage(){
		Play("press Donate");
		Assert.StartsWith("open https://play.google.com/store/apps/",output.ToString());
	}

	[Fact]
	public void EscapeQuits(){
		Play("wait 1");
		Assert.False(Application.quit);
		Scene.Do("key Escape");
		Assert.True(Application.quit);
	}
}

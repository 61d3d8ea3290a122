// Stand-in for the Unity engine: what src/ and the other stand-ins call, and the frame loop (Engine.Frame).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Unity can destroy a single component, but this stub casts to GameObject, so passing a
		/// component throws.
		/// </summary>
		public static void Destroy(Object obj,float t=0){
			Engine.dying[(GameObject)obj]=Engine.time+t;
		}
		// Copies the object into the scene; public fields that pointed into the original point into the copy.
		public static Object Instantiate(Object original){
			GameObject source=(GameObject)original;
			GameObject copy=new GameObject(source.name+"(Clone)");
			copy.components=source.components.Select(c=>(Component)c.MemberwiseClone()).ToList();
			foreach(Component c in copy.components){
				foreach(FieldInfo f in c.GetType().GetFields()){
					object v=f.GetValue(c);
					int i=source.components.IndexOf(v as Component);
					if(v==source) f.SetValue(c,copy);
					else if(i>=0) f.SetValue(c,copy.components[i]);
				}
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components=new List<Component>();
		public Transform transform{get{return GetComponent<Transform>();}}
		public GameObject(string name){
			this.name=name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		/// <summary>
		/// Unity's Find skips inactive objects; this stub has no inactive state and returns the
		/// first match in scene order.
		/// </summary>
		public static GameObject Find(string name){
			return Engine.scene.Find(g=>g.name==name);
		}
		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}
		public T AddComponent<T>() where T:Component,new(){
			T c=new T();
			c.gameObject=this;
			components.Add(c);
			return c;
		}
		public void SendMessage(string methodName,object value){
			foreach(Component c in components.ToArray()) Engine.Call(c,methodName,value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform{get{return gameObject.transform;}}
	}

	public class Behaviour : Component {
		public bool enabled=true;
	}

	public class MonoBehaviour : Behaviour {
		public void InvokeRepeating(string methodName,float time,float repeatRate){
			float next=Engine.time+time;
			Engine.invokes.Add((this,methodName,()=>{
				for(;next<=Engine.time&&Engine.scene.Contains(gameObject);next+=repeatRate) Engine.Call(this,methodName);
			}));
		}
		public void CancelInvoke(string methodName){
			Engine.invokes.RemoveAll(i=>i.by==this&&i.method==methodName);
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale;
	}

	public struct Vector3 {
		public float x,y,z;
		public Vector3(float x,float y,float z){
			this.x=x;this.y=y;this.z=z;
		}
		public static Vector3 operator +(Vector3 a,Vector3 b){
			return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z);
		}
		public override string ToString(){
			return "("+x+", "+y+", "+z+")";
		}
	}

	public static class Random {
		public static float value{get{return (float)System.Random.Shared.NextDouble();}}
		public static int Range(int min,int max){
			return System.Random.Shared.Next(min,max);
		}
	}

	public enum KeyCode {Escape}

	public static class Input {
		internal static KeyCode? down;
		public static bool GetKeyDown(KeyCode key){
			return down==key;
		}
	}

	public static class Application {
		public static bool quit;
		public static void Quit(){
			quit=true;
		}
		/// <summary>
		/// Prints the URL instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url){
			Console.WriteLine("open "+url);
		}
	}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		/// <summary>
		/// Prints the clip's name instead of playing it.
		/// </summary>
		public void PlayOneShot(AudioClip clip){
			Console.WriteLine("sound "+clip.name);
		}
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/30 s, where Unity measures each frame's real duration.
		/// </summary>
		public const float deltaTime=1f/30;
	}

	// The host's loop: the scene, and one fixed frame of 1/30 s at a time.
	public static class Engine {
		public static List<GameObject> scene=new List<GameObject>();
		internal static Dictionary<GameObject,float> dying=new Dictionary<GameObject,float>();
		internal static List<(MonoBehaviour by,string method,Action run)> invokes=new();
		static HashSet<MonoBehaviour> started=new HashSet<MonoBehaviour>();
		static int frames;
		internal static float time{get{return frames/30f;}}

		public static void Clear(){
			scene.Clear();
			dying.Clear();
			invokes.Clear();
			Application.quit=false;
		}
		internal static void Call(object target,string method,params object[] args){
			MethodInfo m=target.GetType().GetMethod(method,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
			if(m!=null) m.Invoke(target,args);
		}
		public static void Frame(KeyCode? key){
			frames++;
			Input.down=key;
			foreach(GameObject g in scene.ToArray()){
				foreach(MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToArray()){
					if(!m.enabled) continue;
					if(started.Add(m)) Call(m,"Start");
					Call(m,"Update");
				}
			}
			foreach((_,_,Action run) in invokes.ToArray()) run();
			foreach(GameObject g in dying.Keys.Where(g=>dying[g]<=time).ToArray()){
				scene.Remove(g);
				dying.Remove(g);
				started.ExceptWith(g.components.OfType<MonoBehaviour>());
			}
		}
	}
}

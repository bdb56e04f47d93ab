// Stand-in for Unity 4's scene objects and components: GameObject, Component, Transform, MonoBehaviour,
// GUITexture, GUIText, Animator, AudioSource (a speaker that writes what it plays), ParticleEmitter, Camera.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public bool activeInHierarchy { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
			{
				Engine.Send(script, "Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.active && go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(go => go.active && go.tag == tag);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;

		/// <summary>
		/// Always world up whatever the rotation, unlike Unity, where transform.up turns with the
		/// transform.
		/// </summary>
		public Vector3 up { get { return Vector3.up; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, name = methodName, due = Time.time + time, repeat = -1f });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, name = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.name == methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { body = routine });
		}

		public void StartCoroutine(string methodName)
		{
			IEnumerator body = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
			Engine.Resume(new Engine.Routine { owner = this, name = methodName, body = body });
		}

		public void StopCoroutine(string methodName)
		{
			Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}

		/// <summary>
		/// Removed at once, whereas Unity's Destroy takes effect only at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Component component)
		{
			component.gameObject.components.Remove(component);
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			Vector3 s = transform.localScale;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			if (clip != null)
			{
				Console.WriteLine("[speaker] " + gameObject.name + " plays " + clip.name);
			}
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Console.WriteLine("[speaker] " + gameObject.name + " plays " + oneShot.name);
		}

		/// <summary>
		/// Empty here, so nothing stops, unlike Unity, where Stop halts the playing clip.
		/// </summary>
		public void Stop()
		{
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Material
	{
		public string name;
	}

	public class Camera : Component
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog = true;
	}
}

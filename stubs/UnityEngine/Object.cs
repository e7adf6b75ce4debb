// Stand-in for Unity (UnityEngine): the objects, components and behaviours that the game's scripts and the host
// call, and no more. It renders nothing and simulates no physics.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Takes effect at once here: the object is marked destroyed, and a GameObject is also
		/// hidden and dropped from Engine.objects within the same frame, unlike Unity, which
		/// destroys objects after the current Update loop.
		/// </summary>
		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				gameObject.SetActive (false);
				Engine.objects.Remove (gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		// Deactivating an object stops the coroutines that its behaviours started.
		public void SetActive (bool value)
		{
			active = value;
			if (!value)
				Engine.routines.RemoveAll (routine => routine.owner.gameObject == this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			T[] found = GetComponents<T> ();
			return found.Length > 0 ? found [0] : null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (Component component in components)
				if (component is T)
					found.Add ((T)component);
			return found.ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	// The rotation is kept as Euler angles in degrees.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = new Vector3 ((eulerAngles.x + eulers.x) % 360f, (eulerAngles.y + eulers.y) % 360f, (eulerAngles.z + eulers.z) % 360f);
		}

		public void LookAt (Vector3 worldPosition)
		{
			float x = worldPosition.x - position.x, y = worldPosition.y - position.y, z = worldPosition.z - position.z;
			float yaw = (float)(System.Math.Atan2 (x, z) * 180 / System.Math.PI);
			float pitch = (float)(-System.Math.Atan2 (y, System.Math.Sqrt (x * x + z * z)) * 180 / System.Math.PI);
			eulerAngles = new Vector3 ((pitch + 360f) % 360f, (yaw + 360f) % 360f, 0f);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public class Collider : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Only logs the clip's name and ignores volumeScale; unlike Unity, no sound plays.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Debug.Log ("PlayOneShot " + clip.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}

// Stand-in for the Unity engine: what the scripts call. Player plays the scene a frame at a time.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		public static List<GameObject> scene = new();
		static List<(float due, IEnumerator routine)> routines = new();

		public static void Clear() { scene.Clear(); routines.Clear(); }

		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var behaviours = MonoBehaviour.FindObjectsOfType<MonoBehaviour>();
			foreach (var b in behaviours) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (var b in behaviours) if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (var b in behaviours) Call(b, "Update");
			foreach (var r in routines.ToArray()) if (r.due <= Time.time) { routines.Remove(r); Run(r.routine); }
			Input.key = KeyCode.None;
		}

		internal static void Run(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		internal static object Call(object target, string method, object value = null) {
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var type = m?.GetParameters().FirstOrDefault()?.ParameterType;
			return m?.Invoke(target, type == null ? null : new[] { Convert.ChangeType(value, type) });
		}
	}

	public class GameObject {
		public string name;
		public Transform transform = new();
		public bool activeSelf = true;
		internal List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			Player.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Player.scene.Find(g => g.activeSelf && g.name == name);

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value) {
			foreach (var c in components) Player.Call(c, methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public static void print(object message) => Debug.Log(message);
		public void StartCoroutine(string methodName) => Player.Run((IEnumerator)Player.Call(this, methodName));
		public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
		public static T[] FindObjectsOfType<T>() => Player.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 localEulerAngles { set => eulerAngles = value; }
		public Vector3 forward => rotation * Vector3.UnitZ;
	}

	// Unity's names on the System.Numerics types.
	public static class UnityMath {
		extension(Vector2 v) {
			public float x => v.X;
			public float y => v.Y;
			public static Vector2 SmoothDamp(Vector2 current, Vector2 target, ref Vector2 velocity, float smoothTime) => Vector2.Lerp(current, target, Mathf.Damping(smoothTime));
		}

		extension(Vector3 v) {
			public float x => v.X;
			public float y => v.Y;
			public float z => v.Z;
			public static Vector3 up => Vector3.UnitY;
			public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) => Vector3.Lerp(current, target, Mathf.Damping(smoothTime));
		}

		extension(Quaternion q) {
			public float x => q.X;
			public float y => q.Y;
			public float z => q.Z;
			public float w => q.W;
			public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
			public static Quaternion Euler(float x, float y, float z) => Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad);
			public Vector3 eulerAngles => new(Degrees(Math.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))), Degrees(Math.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y))), Degrees(Math.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
		}

		static float Degrees(double radians) => (float)((radians / Mathf.Deg2Rad + 360) % 360);
	}

	public static class Mathf {
		public const float Deg2Rad = MathF.PI / 180;
		public static float Abs(float f) => Math.Abs(f);
		public static float Sign(float f) => f < 0 ? -1 : 1;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime) => Lerp(current, target, Damping(smoothTime));
		internal static float Damping(float smoothTime) => 1 - MathF.Exp(-4 * Time.deltaTime / smoothTime);
	}

	public static class Time { public static float deltaTime, time; }

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode key;
		public static Vector3 acceleration;
		public static Gyroscope gyro = new();
		public static bool GetKeyDown(KeyCode k) => k == key;
	}

	public class Gyroscope { public bool enabled; public Quaternion attitude; }

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class Application {
		public static bool isPlaying = true;
		public static void Quit() => isPlaying = false;
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

	public record WaitForSeconds(float seconds);

	public record struct Keyframe(float time, float value, float inTangent, float outTangent);

	public class AnimationCurve(params Keyframe[] keys) {
		public float Evaluate(float t) => Mathf.Lerp(keys[0].value, keys[^1].value, (t - keys[0].time) / (keys[^1].time - keys[0].time));
	}

	public class Rigidbody : Component {
		public Vector3 angularVelocity;
		public void AddRelativeTorque(Vector3 torque) => angularVelocity += transform.rotation * torque;
	}

	public class BoxCollider : Component;
	public class SphereCollider : Component;
	public class RequireComponent(params Type[] types) : Attribute;
	public class RangeAttribute(float min, float max) : Attribute;
	public class HeaderAttribute(string header) : Attribute;

	public class Texture { public int width, height; }

	public class Material { public Texture mainTexture; }

	public struct WebCamDevice { public string name; }

	public class WebCamTexture(string deviceName = null) : Texture {
		public static WebCamDevice[] devices = { new() { name = "Back camera" } };
		public void Play() => Debug.Log("Camera feed on");
		public void Stop() => Debug.Log("Camera feed off");
	}
}

namespace UnityEngine.UI {
	public class RawImage : Component { public Texture texture; public Material material = new(); }

	public class Image : Component;

	public class Text : Component { public string text; }
}

namespace UnityEngine.Analytics {
	public static class Analytics { public static void CustomEvent(string eventName, object eventData) => Debug.Log("Analytics " + eventName); }
}

namespace UnityEngine.Advertisements {
	public static class Advertisement { public static void Show() => Debug.Log("Unity Ads interstitial"); }
}

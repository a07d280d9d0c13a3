// Stand-in for the Unity engine: only the members that src/ calls, plus the handles that the host
// program (example/) uses to play the engine: the input, the screen size and the sound of a frame,
// a GameObject's components, and the level last loaded and whether the app quit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the public method of that name, with no arguments, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
			{
				component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform = new Transform();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class SpriteRenderer : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
	}

	public class Transform
	{
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class AudioClip
	{
		public float[] data;
		public int frequency;
		public bool loop;

		/// <summary>
		/// Copies the clip's samples from offsetSamples on into data, wrapping round at the end.
		/// </summary>
		public bool GetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = this.data[(offsetSamples + i) % this.data.Length];
			}
			return true;
		}
	}

	public static class Microphone
	{
		public static string[] devices = new string[0];
		static string recordingDevice;
		static AudioClip recording;
		static int position;

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			recordingDevice = deviceName;
			recording = new AudioClip { data = new float[lengthSec * frequency], frequency = frequency, loop = loop };
			position = 0;
			return recording;
		}

		/// <summary>
		/// The sample that the device writes next, 0 when it does not record.
		/// </summary>
		public static int GetPosition(string deviceName)
		{
			return deviceName == recordingDevice ? position : 0;
		}

		public static void End(string deviceName)
		{
			if (deviceName == recordingDevice)
			{
				recordingDevice = null;
				recording = null;
			}
		}

		/// <summary>
		/// Host handle: the recording device hears these samples. A looping clip wraps round, any
		/// other stops at its end.
		/// </summary>
		public static void Hear(float[] samples)
		{
			foreach (float sample in samples)
			{
				if (recording == null || position == recording.data.Length)
				{
					return;
				}
				recording.data[position++] = sample;
				if (recording.loop && position == recording.data.Length)
				{
					position = 0;
				}
			}
		}
	}

	public class Camera
	{
		public static Camera main = new Camera();
		public float aspect;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// Host handles: the touches and the keys held down in this frame.
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Application
	{
		// Host handles: the level last loaded, which the host opens after the frame, and whether
		// the app quit.
		public static string levelToLoad;
		public static bool hasQuit;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		// Host handle: the point clicked in this frame, in GUI coordinates (y down from the top).
		public static Vector2? click;

		public static bool Button(Rect position, string text)
		{
			return click is Vector2 point && point.x >= position.x && point.x < position.x + position.width
				&& point.y >= position.y && point.y < position.y + position.height;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

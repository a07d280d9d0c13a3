/*
 * Animates a mouth from live microphone input. Start begins a looping recording into audiooo's
 * clip. Each Update reads the 735 samples just behind the recording position, averages their
 * loudness over the last four frames and enables one of eight mouth sprites by threshold.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class micHandler1 : MonoBehaviour
{
	/// <summary>
	/// Converted to a string before each Microphone call; if unset, Start takes the first listed
	/// device, so at least one device must exist.
	/// </summary>
	public object device;
	public AudioSource audiooo;
	public float[] data;
	/// <summary>
	/// Ring buffer of the last sumArraySize levels; arrayInsertionPos is the next slot to
	/// overwrite.
	/// </summary>
	public float[] sumArray;
	public int arrayInsertionPos;
	public int sumArraySize;
	public SpriteRenderer _1_1;
	public SpriteRenderer _1_2;
	public SpriteRenderer _1_3;
	public SpriteRenderer _1_4;
	public SpriteRenderer _1_5;
	public SpriteRenderer _1_6;
	public SpriteRenderer _1_7;
	public SpriteRenderer _1_8;
	public SpriteRenderer loading;
	public virtual void Start()
	{
		// 735 samples at 44100 Hz is about 16.7 ms of audio, one frame at 60 frames per second.
		data = new float[735];
		sumArraySize = 4;
		sumArray = new float[sumArraySize];
		int index = 0;
		while (index < sumArray.Length)
		{
			sumArray[index] = 0;
			++index;
		}
		if (RuntimeServices.EqualityOperator(device, null))
		{
			device = Microphone.devices[0];
		}
		object deviceName = device;
		if (!(deviceName is string))
		{
			deviceName = RuntimeServices.Coerce(deviceName, typeof(string));
		}
		// Loops a 999-second clip, so the write position wraps back to 0 after that much
		// recording.
		audiooo.clip = Microphone.Start((string)deviceName, true, 999, 44100);
		arrayInsertionPos = 0;
		Camera.main.aspect = 1.6666666F;
		_1_1.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_2.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_3.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_4.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_5.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_6.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_7.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
		_1_8.transform.localScale = new Vector3(2.56F, 2.56F, 2.56F);
	}

	public virtual void Update()
	{
		int readPosition;
		float level = 0;
		int touchIndex;
		if (!audiooo.enabled)
		{
			return;
		}
		object deviceName = device;
		if (!(deviceName is string))
		{
			deviceName = RuntimeServices.Coerce(deviceName, typeof(string));
		}
		// Starts 736 samples behind the write position so that all 735 samples fetched are already
		// recorded; until then, and just after a wrap, the frame is skipped and the sprite is left
		// as it is.
		readPosition = Microphone.GetPosition((string)deviceName) - 736;
		if (readPosition <= 0)
		{
			return;
		}
		audiooo.clip.GetData(data, readPosition);
		level = 0;
		int sampleIndex = 0;
		while (sampleIndex < data.Length)
		{
			level += Mathf.Abs(data[sampleIndex]);
			++sampleIndex;
		}
		// Mean absolute sample times 10: if every sample has magnitude 0.05, the sum is 36.75 and
		// the level is 0.5.
		level = level * 10 / 735F;
		sumArray[arrayInsertionPos] = level;
		arrayInsertionPos++;
		if (arrayInsertionPos == sumArraySize)
		{
			arrayInsertionPos = 0;
		}
		float average = 0;
		int sumIndex = 0;
		while (sumIndex < sumArray.Length)
		{
			average += sumArray[sumIndex];
			++sumIndex;
		}
		// Slots start at zero, so early readings are diluted: a first level of 0.5 averages to
		// 0.125.
		average /= sumArraySize;
		// Six thresholds run 0.162 apart from 0.39 to 1.2, the next band reaches 2.75 and anything
		// louder shows sprite 8; four readings of 0.5 pick sprite 2.
		if (average < 0.39F)
		{
			showRespectiveMouthOrSelection(1);
		}
		else
		{
			if (average < 0.552F)
			{
				showRespectiveMouthOrSelection(2);
			}
			else
			{
				if (average < 0.714F)
				{
					showRespectiveMouthOrSelection(3);
				}
				else
				{
					if (average < 0.876F)
					{
						showRespectiveMouthOrSelection(4);
					}
					else
					{
						if (average < 1.038F)
						{
							showRespectiveMouthOrSelection(5);
						}
						else
						{
							if (average < 1.2F)
							{
								showRespectiveMouthOrSelection(6);
							}
							else
							{
								if (average < 2.75F)
								{
									showRespectiveMouthOrSelection(7);
								}
								else
								{
									showRespectiveMouthOrSelection(8);
								}
							}
						}
					}
				}
			}
		}
		// Any finished touch or the back key shows the loading sprite, ends the recording and returns to
		// mainScene.
		for (touchIndex = 0; touchIndex < Input.touchCount; ++touchIndex)
		{
			if (Input.GetTouch(touchIndex).phase == TouchPhase.Ended)
			{
				showRespectiveMouthOrSelection(9);
				Microphone.End((string)deviceName);
				Application.LoadLevel("mainScene");
			}
		}
		if (Input.GetKey(KeyCode.Escape))
		{
			showRespectiveMouthOrSelection(9);
			Microphone.End((string)deviceName);
			Application.LoadLevel("mainScene");
		}
	}

	/// <summary>
	/// Clears all sprites, then 1 to 8 enable _1_1 to _1_8 and 9 enables loading; other values
	/// leave everything hidden.
	/// </summary>
	public virtual void showRespectiveMouthOrSelection(int valuee)
	{
		hideAll();
		if (valuee == 1)
		{
			_1_1.enabled = true;
		}
		else if (valuee == 2)
		{
			_1_2.enabled = true;
		}
		else if (valuee == 3)
		{
			_1_3.enabled = true;
		}
		else if (valuee == 4)
		{
			_1_4.enabled = true;
		}
		else if (valuee == 5)
		{
			_1_5.enabled = true;
		}
		else if (valuee == 6)
		{
			_1_6.enabled = true;
		}
		else if (valuee == 7)
		{
			_1_7.enabled = true;
		}
		else if (valuee == 8)
		{
			_1_8.enabled = true;
		}
		else if (valuee == 9)
		{
			loading.enabled = true;
		}
	}

	public virtual void hideAll()
	{
		_1_1.enabled = false;
		_1_2.enabled = false;
		_1_3.enabled = false;
		_1_4.enabled = false;
		_1_5.enabled = false;
		_1_6.enabled = false;
		_1_7.enabled = false;
		_1_8.enabled = false;
		loading.enabled = false;
	}

	public virtual void Main()
	{
	}
}

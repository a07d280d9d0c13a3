/*
 * Draws a Connect button that sends ConnectToPlaySertivce to components on this GameObject, and
 * logs each received player connected or disconnected message.
 */
using System;
using UnityEngine;
[Serializable]
public class JSUseExample : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(10, 70, 200, 70), "Connect"))
		{
			gameObject.SendMessage("ConnectToPlaySertivce");
		}
	}

	public virtual void PlayerConnectd()
	{
		Debug.Log("Player Connected Event received");
	}

	public virtual void PlayerDisconected()
	{
		Debug.Log("Player Disconected Event received");
	}

	public JSUseExample()
	{
	}

	public virtual void Main()
	{
	}
}

// Stand-in for the play-service plugin's component, a sign-in service that is not here: it signs the
// player in at once and tells its GameObject, as the service does after sign-in.
using UnityEngine;

public class PlayService : MonoBehaviour
{
	public virtual void ConnectToPlaySertivce()
	{
		gameObject.SendMessage("PlayerConnectd");
	}
}

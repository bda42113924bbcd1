using System;
using System.Collections;

/// <summary>
/// The key events of one take as saved to "&lt;name&gt;.dat": ltime holds each event's seconds
/// since recording began, lkey the name of the handler that replays it.
/// </summary>
[Serializable]
public class PlayerData
{
	public ArrayList ltime = new ArrayList();
	public ArrayList lkey = new ArrayList();
}

using System;
using System.Collections;

/// <summary>
/// The scroll track of one take as saved to "Drag/&lt;name&gt;Drag.dat": the panel's x for each
/// recorded frame.
/// </summary>
[Serializable]
public class PlayerDataDrag
{
	public ArrayList lposx = new ArrayList();
}

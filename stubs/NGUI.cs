// Stand-in for NGUI's UIPanel and UIDraggablePanel, which can't be had here: the panel's clip range,
// and a drag that moves the panel while the draggable panel is enabled.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}

public class UIDraggablePanel : MonoBehaviour
{
	/// <summary>Moves the panel by delta along x, and its clip centre the opposite way.</summary>
	public void Drag(float delta)
	{
		if (!enabled) return;
		Transform t = gameObject.transform;
		t.position = new Vector3(t.position.x + delta, t.position.y, t.position.z);
		UIPanel panel = gameObject.GetComponent<UIPanel>();
		panel.clipRange = new Vector4(-t.position.x, panel.clipRange.y, panel.clipRange.z, panel.clipRange.w);
	}
}

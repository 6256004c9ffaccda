using UnityEngine;

/// <summary>
/// 打字效果: types the label's text out one character a frame.
/// </summary>
public class uidaying : MonoBehaviour
{
	UILabel label;
	string quanwen;
	int zishu;

	void Awake ()
	{
		label = GetComponent<UILabel> ();
		quanwen = label.text;
		label.text = "";
	}

	void Update ()
	{
		if (zishu < quanwen.Length)
		{
			zishu++;
			label.text = quanwen.Substring (0, zishu);
		}
	}
}

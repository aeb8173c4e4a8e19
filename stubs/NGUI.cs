// Stand-in for the NGUI UI library's widgets the scripts use: UILabel keeps its text; nothing is drawn.
// NGUI's OnClick and OnPress messages are sent by the host with SendMessage.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour { }

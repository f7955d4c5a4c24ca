// Stand-in for NGUI's UILabel: a component that holds the label's text. No drawing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";

	internal override string State() { return "text \"" + text + "\""; }
}

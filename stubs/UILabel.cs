// Stand-in for NGUI's UILabel: writes the text it is given to standard output.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text { set { System.Console.WriteLine (name + " reads " + value); } }
}

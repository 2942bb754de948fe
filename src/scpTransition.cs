using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scpTransition : MonoBehaviour {
	/// <summary>
	/// Public so the text display can be assigned from the Inspector.
	/// </summary>
	public Text displayText;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}

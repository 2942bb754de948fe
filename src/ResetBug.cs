using UnityEngine;
using UnityEngine.SceneManagement;


public class ResetBug : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter (Collider col)
	{
		// Only objects tagged PlayerCar or Player reload the city scene.
		if (col.gameObject.tag == "PlayerCar" || col.gameObject.tag == "Player") {
			SceneManager.LoadScene ("mainCity");
		}
	}
}

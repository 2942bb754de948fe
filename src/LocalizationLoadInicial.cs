/*
 * Sets the start and quit button labels once when the component starts: Portuguese text for a
 * Portuguese system language, English for every other language.
 */
using UnityEngine;
using UnityEngine.UI;


public class LocalizationLoadInicial : MonoBehaviour {
    private string start, quit;

    public Text tStart, tQuit;

    // Use this for initialization
    void Start () {
		if(Application.systemLanguage == SystemLanguage.English){
            start = "Start";
            quit = "Quit";
        }else if(Application.systemLanguage == SystemLanguage.Portuguese){
            start = "Jogar";
            quit = "Sair";
        }else{
            start = "Start";
            quit = "Quit";
        }

        // tStart and tQuit must be assigned in the Inspector, or these assignments throw.
        tStart.text = start;
        tQuit.text = quit;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}

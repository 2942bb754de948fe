/*
 * Shows one camera at a time. MostraModelo activates the camera object and audio listener at an
 * index and disables every other pair, and Start shows index 0.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour
{
    public GameObject[] camera;
    public AudioListener [] audioListener;

    public GameObject onScreen;

    // Start is called before the first frame update
    void Start()
    {
        MostraModelo(0);
    }
    

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MostraModelo(int index)
    {
        // Only index 0 turns onScreen on; other indexes leave it as it was.
        if(index == 0)
        {
            onScreen.SetActive(true);
        }
        


        for (int i = 0; i < camera.Length; i++)
        {
            if (i == index)
            {

                camera[i].SetActive(true);
                audioListener[i].enabled = true;
            }

            if (i != index)
            {
                camera[i].SetActive(false);
                audioListener[i].enabled = false;

            }

        }


    }
}

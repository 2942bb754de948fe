using UnityEngine;

//Gerenciador de telas de play, scores e home
public class SceneChanger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The name must match a scene in the build settings; this is meant to be called from UI
    /// buttons.
    /// </summary>
    public void changeScene(string scene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
    }
}

using UnityEngine;

/// <summary>
/// Shows exactly one model from modelo, and picks a new random one every 10 seconds.
/// </summary>
public class RandomCar : MonoBehaviour
{
    public GameObject[] modelo;

    [SerializeField]
    private float trocaCarro;

    [SerializeField] 
    private int randomId;
    
    // Start is called before the first frame update
    void Start()
    {
        // The int overload of Random.Range excludes the maximum, so the index is in 0 to Length-1;
        // an empty array gives 0 and fails in MostraModelo.
        randomId = Random.Range(0, modelo.Length); // Pega um ID randomico dos objetos
        MostraModelo(randomId);  // mostra o OBJETO relativo ao ID randomico que o GameObject retornou
        
    }

    // Update is called once per frame
    void Update()
    {
        //Timer que randomiza os carros revelados na cena
        trocaCarro += Time.deltaTime;

        // Resetting to 0 drops the overshoot, so each interval runs slightly longer than 10 s.
        if (trocaCarro >= 10f)
        {
            randomId = Random.Range(0, modelo.Length);
            MostraModelo(randomId);
            trocaCarro = 0f;

        }
    }

    /// <summary>
    /// Activates only the model at index and deactivates all others; an index outside the range
    /// hides every model.
    /// </summary>
    public void MostraModelo(int index)
    {   
        //Metodo que controla os carros que serao revelados com base no tempo randomico da fase anterior
        for (int i = 0; i < modelo.Length; i++)
        {
            if (i == index)
            {
                modelo[i].SetActive(true);
            }

            if (i != index)
            {
                modelo[i].SetActive(false);
            }
        }
    }


}

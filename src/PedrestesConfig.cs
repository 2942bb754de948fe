using SWS;
using UnityEngine;

/// <summary>
/// Walks a waypoint spline and halts when the player stands in front, and is destroyed when hit by
/// the player's car.
/// </summary>
public class PedrestesConfig : MonoBehaviour
{   
    //Variaveis gerais
    private Animator anim;
    private splineMove sMove;
    
    public AudioSource audioSource;

    /// <summary>
    /// Assigned in the inspector; isPlayer is read on car collisions to decide whether the
    /// pedestrian dies.
    /// </summary>
    public MasterScript master;
    
    // Start is called before the first frame update
    void Start()
    {
        //Pega componente do script e ativa animaçao de andar
        sMove = GetComponent<splineMove>();
        anim = GetComponent<Animator>();
        // Starts in the walking animation so the first frame matches the spline speed that Update
        // sets.
        anim.SetFloat("Speed_f", 0.26f);
        anim.SetBool("Static_b", true);
    }

    // Update is called once per frame
    void Update()
    {   
        //parte que faz o pedestre andar mas parar de andar caso o player esteja na sua frente -> SphereCast releva quando o player chega pertinho e faz o pedestre parar e dxa de ativar a animaçao de andar
  
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, forward * 1f, Color.green);

        RaycastHit hit;
        // A 1-unit sphere swept 1 unit forward, so anything within about 2 units ahead counts as a
        // hit.
        if (Physics.SphereCast(transform.position, 1f, forward, out hit, 1f))
        {
            // A hit on anything other than the Player changes nothing, so the pedestrian keeps
            // whatever speed it had last frame.
            if(hit.transform.gameObject.tag == "Player")
            {   
                anim.SetFloat("Speed_f", 0);
                sMove.ChangeSpeed(0f); //Script do pedestre que atualiza a velocidade de de movimentaçao do pedestre
            }
        }  
        else
        {
            // Restores walking only when nothing at all is ahead, which also resumes motion after
            // the player leaves.
            sMove.ChangeSpeed(2f);
            anim.SetFloat("Speed_f", 0.26f);
            
        }
    }

    /// <summary>
    /// Needs a trigger collider on one side of the contact for this to fire.
    /// </summary>
    private void OnTriggerEnter(Collider col) 
    {   
        //caso o player esteja no carro e bata no pedestre, toca som de batida e mata o pedestre
        if (col.gameObject.tag == "PlayerCar")  
        {   
            if(master.isPlayer == true)
            {
                audioSource.volume = Random.Range(0.8f, 1f);
                audioSource.pitch = Random.Range(0.8f, 1.1f);
                audioSource.Play();
                // Destroy is deferred to the end of the frame, so the Play and Log calls below
                // still run.
                Destroy(gameObject);
                
                Debug.Log("Bateu e esta no carro");
            }
        }
    }

}

using UnityEngine;

/// <summary>
/// Moves the character from axis input and turns it toward the point under the mouse.
/// </summary>
public class PlayerControllerA : MonoBehaviour
{

    [SerializeField]
    private float moveSpeed;

    private Animator anim;

    [SerializeField]
    private LayerMask layerMask;

    private Vector3 currentLookTarget = Vector3.zero;

    private CharacterController characterController;

    // Start is called before the first frame update
    void Start()
    {
        //Pegar componentes
        characterController = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {   
        //Metodos de movimentos do personagem do player

        //direcao de movimentaçao do player
        Vector3 movementVector = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
        // SimpleMove applies gravity itself and takes a speed in units per second, so no deltaTime
        // factor is applied here.
        characterController.SimpleMove(movementVector * moveSpeed);

        // ativa animaçoes de andar apenas quando o player esta andanso
        if (movementVector == Vector3.zero)
        {
            // Speed_f is also the jump gate below, so idle must set it under 2.5.
            anim.SetFloat("Speed_f", 0f);
        }
        else
        {
            anim.SetFloat("Speed_f", 2.5f);
        }

        //ativa a animaçao do personagem pulando para cima
        if (Input.GetKeyDown("space") && anim.GetFloat("Speed_f") >= 2.5f)
        {
            // Jump fires only on the frame space goes down while moving; any other frame resets it
            // to false.
            anim.SetBool("Jump_b", true);
        }
        else
        {
            anim.SetBool("Jump_b", false);
        }
        
        //ativa a animaçao de ataque ao clicar, senao zera o int das variaveis de referencia para o animator
        if(Input.GetMouseButtonDown(0))
        {

    
            // Attack values last for just the frame of the click, and the next frame clears them
            // to 0.
            anim.SetInteger("WeaponType_int", 12);
            anim.SetInteger("MeeleType_int", 12);
        }
        else
        {
            anim.SetInteger("WeaponType_int", 0);
            anim.SetInteger("MeeleType_int", 0);
        }
        
        
    }

    /// <summary>
    /// Runs on the physics step, so the turn rate below is scaled by Time.deltaTime, which here
    /// returns the fixed step.
    /// </summary>
    private void FixedUpdate()
    {   
        //Esse metodo faz o player olhar para onde o mouse do player esta mirando na tela
        
        // RayCast que captura o Mouse na tela
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(ray.origin, ray.direction * 500f, Color.blue);
        // Triggers are ignored and only layers in layerMask are tested, so the ray lands on the
        // ground and not on trigger volumes.
        if (Physics.Raycast(ray, out hit, 500f, layerMask, QueryTriggerInteraction.Ignore))
        {   
           
            if (hit.point != currentLookTarget)
            {   
                currentLookTarget = hit.point;
                
            }
            // Flattens the target to the player's height so the character turns only around the
            // vertical axis.
            Vector3 targetposition = new Vector3(hit.point.x, transform.position.y, hit.point.z);
            Quaternion rotation = Quaternion.LookRotation(targetposition - transform.position);
            // Eases toward the target at a factor of 10 times the step, for example about 0.2 per
            // 0.02 s step.
            transform.rotation =  Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * 10f);
        }

    }
}

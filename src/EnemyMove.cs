using UnityEngine;
using UnityEngine.AI;

public class EnemyMove : MonoBehaviour
{
    [SerializeField]
    private Transform player;

    NavMeshAgent nav;
    Animator anim;

    void Awake()
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        nav = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-targets every frame so the agent's path tracks the player's current position.
        nav.SetDestination(player.position);
    }
}

/*
 * Stops a spline-following car while something tagged Player is just ahead, and restarts it at
 * speed 2 once nothing is hit.
 */
using UnityEngine;
using SWS;


public class CarBehavior : MonoBehaviour
{
    private splineMove sMove;
    public MasterScript master;


    // Start is called before the first frame update
    void Start()
    {
        sMove = GetComponent<splineMove>();

    }

    // Update is called once per frame
    void Update()
    {

        var fwd = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, fwd * 7, Color.green);
        RaycastHit hit;
        // Sweeps a sphere of radius 1 one unit forward; a hit on anything not tagged Player leaves
        // the speed unchanged.
        if (Physics.SphereCast(transform.position, 1, fwd, out hit, 1))
        {
            if (hit.transform.gameObject.tag == "Player")
            {
                sMove.ChangeSpeed(0f);
                if (master.isPlayer)
                {
                }
                

                
            }
           
        }
        else
        { // don't hit anything
            sMove.ChangeSpeed(2);
        }
    }

    /// <summary>
    /// Logs only a hit by PlayerCar while master.isPlayer is set.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "PlayerCar" && master.isPlayer)
        {
            Debug.Log("Bateu e esta no carro");
        }
    }
    

}

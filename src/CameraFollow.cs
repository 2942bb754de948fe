using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    [SerializeField]
    private Transform target;
    private Vector3 offset;
    [SerializeField]
    private float smoothing = 5f;

    void Awake()
    {
        
    }

    // Start is called before the first frame update
    void Start()
    {
        // The offset is captured once, so the camera keeps its scene-placed distance from the
        // target.
        offset = transform.position - target.position;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 pos = target.position + offset;
        // At smoothing 5 and 60 fps, each frame closes about 8% of the remaining gap.
        transform.position = Vector3.Lerp(transform.position, pos, smoothing * Time.deltaTime);
    }
}

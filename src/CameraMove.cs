using UnityEngine;

/// <summary>
/// Keeps the camera at a fixed offset from the player.
/// </summary>
public class CameraMove : MonoBehaviour
{
    public GameObject player; //definiram player
    private Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        // Offset is measured once, so the starting scene layout sets the camera's distance for the
        // whole run.
        offset = transform.position - player.transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        transform.position = player.transform.position + offset; //kamera sledi playerju
    }
}

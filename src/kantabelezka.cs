/*
 * Drag-and-drop note for CDplace4, whose notri4 flag Napred2 and napred3 check. A release close to
 * the slot locks it there, and any other release returns it home.
 */
using UnityEngine;

public class kantabelezka : MonoBehaviour
{
    [SerializeField]
    private Transform CDplace4;

   
    private Vector2 mousePosition4;
    private Vector2 zacetnaPozicija4;

    //razdalja od mouseposition do objekta
    private float deltaX4;
    private float deltaY4;
    public bool notri4;

    private void Start()
    {
        zacetnaPozicija4 = transform.position;
    }

    private void OnMouseDown()
    {
        if (notri4 == false)
        {
            // Offset from the cursor to the object in world units, kept for the whole drag.
            deltaX4 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            deltaY4 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    private void OnMouseDrag()
    {
        if (notri4 == false)
        {
            mousePosition4 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector2(mousePosition4.x - deltaX4, mousePosition4.y - deltaY4);
        }
    }

    private void OnMouseUp()
    {
        // Close means within 1.4 units on x and on y; e.g. 1.2 and 0.3 off snaps, 1.6 and 0 off
        // does not.
        if (Mathf.Abs(transform.position.x - CDplace4.position.x) <= 1.4f && Mathf.Abs(transform.position.y - CDplace4.position.y) <= 1.4f)
        {
            transform.position = new Vector2(CDplace4.position.x, CDplace4.position.y);
            notri4 = true;
        }
        else
        {
            transform.position = new Vector2(zacetnaPozicija4.x, zacetnaPozicija4.y);

        }
    }
}

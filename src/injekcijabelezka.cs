/*
 * Drag-and-drop note for CDplace5. A mouse-down records the grab offset and drags follow the
 * cursor. A release within 1.4 units on both axes snaps it in and sets notri5, read by
 * gumbeknapred and napred3, and farther releases restore the start position.
 */
using UnityEngine;

public class injekcijabelezka : MonoBehaviour
{
    [SerializeField]
    private Transform CDplace5;

    
    private Vector2 mousePosition5;
    private Vector2 zacetnaPozicija5;

    //razdalja od mouseposition do objekta
    private float deltaX5;
    private float deltaY5;
    public bool notri5;

    private void Start()
    {
        // Saved before any drag so that a missed drop can return here.
        zacetnaPozicija5 = transform.position;
    }

    private void OnMouseDown()
    {
        if (notri5 == false)
        {
            deltaX5 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            deltaY5 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    private void OnMouseDrag()
    {
        if (notri5 == false)
        {
            mousePosition5 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition5.x - deltaX5, mousePosition5.y - deltaY5);
        }
    }

    private void OnMouseUp()
    {
        // Each axis is checked on its own: (1.4, 1.4) off still snaps.
        if (Mathf.Abs(transform.position.x - CDplace5.position.x) <= 1.4f && Mathf.Abs(transform.position.y - CDplace5.position.y) <= 1.4f)
        {
            transform.position = new Vector2(CDplace5.position.x, CDplace5.position.y);
            notri5 = true;
        }
        else
        {
            transform.position = new Vector2(zacetnaPozicija5.x, zacetnaPozicija5.y);

        }
    }
}

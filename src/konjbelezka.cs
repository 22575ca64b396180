/*
 * Drag-and-drop note for CDplace6, whose notri6 flag napred3 waits on. It moves with the mouse
 * while unplaced, locks into the slot on a close drop and returns to its start on a far one.
 */
using UnityEngine;

public class konjbelezka : MonoBehaviour
{
    [SerializeField]
    private Transform CDplace6;

    
    private Vector2 mousePosition6;
    private Vector2 zacetnaPozicija6;

    //razdalja od mouseposition do objekta
    private float deltaX6;
    private float deltaY6;
    public bool notri6;

    private void Start()
    {
        zacetnaPozicija6 = transform.position;
    }

    private void OnMouseDown()
    {
        if (notri6 == false)
        {
            deltaX6 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            deltaY6 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    private void OnMouseDrag()
    {
        if (notri6 == false)
        {
            mousePosition6 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The Vector2 target leaves z at 0.
            transform.position = new Vector2(mousePosition6.x - deltaX6, mousePosition6.y - deltaY6);
        }
    }

    private void OnMouseUp()
    {
        // A locked note still gets mouse-up, but it already sits on the slot, so it snaps in place
        // again instead of going home.
        if (Mathf.Abs(transform.position.x - CDplace6.position.x) <= 1.4f && Mathf.Abs(transform.position.y - CDplace6.position.y) <= 1.4f)
        {
            transform.position = new Vector2(CDplace6.position.x, CDplace6.position.y);
            notri6 = true;
        }
        else
        {
            transform.position = new Vector2(zacetnaPozicija6.x, zacetnaPozicija6.y);

        }
    }
}

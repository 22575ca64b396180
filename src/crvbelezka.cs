/*
 * Drag-and-drop note for the CDplace7 slot, whose notri7 flag Napred2 waits on. It follows the
 * cursor until placed, snaps into the slot when dropped within 1.4 units on each axis and springs
 * back to its start otherwise.
 */
using UnityEngine;

public class crvbelezka : MonoBehaviour
{
    [SerializeField]
    private Transform CDplace7;

    
    private Vector2 mousePosition7;
    private Vector2 zacetnaPozicija7;

    //razdalja od mouseposition do objekta
    private float deltaX7;
    private float deltaY7;
    public bool notri7;

    private void Start()
    {
        zacetnaPozicija7 = transform.position;
    }

    private void OnMouseDown()
    {
        if (notri7 == false)
        {
            // Stores the cursor-to-object offset so the drag keeps the grab point under the mouse.
            deltaX7 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            deltaY7 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    private void OnMouseDrag()
    {
        if (notri7 == false)
        {
            mousePosition7 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition7.x - deltaX7, mousePosition7.y - deltaY7);
        }
    }

    private void OnMouseUp()
    {
        // Once notri7 is set, dragging stops, so the note stays locked in the slot.
        if (Mathf.Abs(transform.position.x - CDplace7.position.x) <= 1.4f && Mathf.Abs(transform.position.y - CDplace7.position.y) <= 1.4f)
        {
            transform.position = new Vector2(CDplace7.position.x, CDplace7.position.y);
            notri7 = true;
        }
        else
        {
            transform.position = new Vector2(zacetnaPozicija7.x, zacetnaPozicija7.y);

        }
    }
}

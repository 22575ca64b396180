/*
 * Drag-and-drop note for the CDplace1 slot. A drop within 1.4 units of it on each axis snaps it
 * into the slot and sets notri1, which gumbeknapred reads, while any other drop sends it back to
 * where it began.
 */
using UnityEngine;

public class Injekcija1belezka : MonoBehaviour
{
    [SerializeField]
    private Transform CDplace1;

    public bool notri1;

    private Vector2 mousePosition1;
    private Vector2 zacetnaPozicija1;

    //razdalja od mouseposition do objekta
    private float deltaX1;
    private float deltaY1;

    private void Start()
    {
        zacetnaPozicija1 = transform.position;
    }

    private void OnMouseDown()
    {
        if (notri1==false)
        {

            deltaX1 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            deltaY1 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    private void OnMouseDrag()
    {
        if (notri1 == false)
        {
            mousePosition1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Writing a Vector2 sets z to 0.
            transform.position = new Vector2(mousePosition1.x - deltaX1, mousePosition1.y - deltaY1);
        }
    }

    private void OnMouseUp()
    {
        // Once locked, the mouse-up still runs but finds zero distance, so the note stays in the
        // slot.
        if (Mathf.Abs(transform.position.x - CDplace1.position.x) <= 1.4F && Mathf.Abs(transform.position.y - CDplace1.position.y) <= 1.4F )
        {
            transform.position = new Vector2(CDplace1.position.x, CDplace1.position.y);
            notri1 = true;
        }
        else
        {
            transform.position = new Vector2(zacetnaPozicija1.x, zacetnaPozicija1.y);

        }
    }
}

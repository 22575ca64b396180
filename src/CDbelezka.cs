/*
 * Lets the player drag this note with the mouse and drop it on CDplace. A drop within 1.4 units on
 * both axes snaps it there and locks it, and any other drop returns it to its start. The notri
 * flag it sets is read by gumbeknapred and napred3.
 */
using UnityEngine;

public class CDbelezka: MonoBehaviour
{
    [SerializeField]
    private Transform CDplace;
    public bool notri;


    private Vector2 mousePosition;
    private Vector2 zacetnaPozicija;

    //razdalja od mouseposition do objekta
    private float deltaX;
    private float deltaY;

    private void Start()
    {
        zacetnaPozicija = transform.position;
    }

    private void OnMouseDown()
    {
        if (notri == false)
        {

            // The grab offset keeps the object from jumping so that its centre sits under the
            // cursor.
            deltaX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            deltaY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    private void OnMouseDrag()
    {
        if (notri == false)
        {
            mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition.x - deltaX, mousePosition.y - deltaY);
        }
    }

    private void OnMouseUp()
    {
        // The test is a 2.8-unit square, not a circle: (1.0, 1.0) off the slot snaps, (1.5, 0)
        // does not.
        if(Mathf.Abs(transform.position.x - CDplace.position.x) <= 1.4f && Mathf.Abs(transform.position.y - CDplace.position.y) <= 1.4f)
        {
            transform.position = new Vector2(CDplace.position.x, CDplace.position.y);
            notri = true;
            Debug.Log(notri);
        }
        else
        {
            transform.position = new Vector2(zacetnaPozicija.x, zacetnaPozicija.y);

        }
    }
}

using UnityEngine;

public class virusbelezka : MonoBehaviour
//povleci objekt v okvir
{ 
   [SerializeField] //ključno mesto za povlecki objekta
    private Transform CDplace8;
    /// <summary>
    /// novplace is never assigned or read in this class.
    /// </summary>
    private Transform novplace;

    private Vector2 mousePosition8;
    Vector2 zacetnaPozicija8;

    private float deltaX8, deltaY8;
    public bool notri8;


    private void Start()
    {
        zacetnaPozicija8 = transform.position;
    }
    void OnMouseDown()
    {
        if (!notri8)
        {
            //objekt se ne odmakne na stran
            deltaX8 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            // The cursor offset from the object centre is kept so the drag does not jump.
            deltaY8 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    void OnMouseDrag()
    {
        if (!notri8)
        {
            mousePosition8 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition8.x - deltaX8, mousePosition8.y - deltaY8); //kam se objekt premakne
        }
    }

    void OnMouseUp()
    {
        // The snap test is a 1.4-unit square around CDplace8 on both axes. On success notri8 locks
        // the object in place; otherwise it returns to the Start position.
        if (Mathf.Abs(transform.position.x - CDplace8.position.x) <= 1.4 && Mathf.Abs(transform.position.y - CDplace8.position.y) <= 1.4)  
        //odstranimo mouseover če je pravilno pobrano, sicer se obrne nazaj
         {
            transform.position = new Vector2(CDplace8.position.x, CDplace8.position.y); //v smeri, kam smo ga povlekli
            notri8 = true;
            return;
        }
        transform.position = new Vector2(zacetnaPozicija8.x, zacetnaPozicija8.y);

    }
}

using UnityEngine;

public class opekabelezka : MonoBehaviour
//povleci objekt v okvir
{ 
   [SerializeField] //ključno mesto za povlecki objekta
    private Transform CDplace2;  

    private Vector2 mousePosition2;
    Vector2 zacetnaPozicija2;

    private float deltaX2, deltaY2;
    public bool notri2;


    private void Start()
    {
        zacetnaPozicija2 = transform.position;
    }
    void OnMouseDown()
    {
        if (!notri2)
        {
            //objekt se ne odmakne na stran
            deltaX2 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            // Storing the grab offset keeps the grabbed point under the cursor, so the object does
            // not jump to centre on the mouse when dragging starts.
            deltaY2 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    void OnMouseDrag()
    {
        if (!notri2)
        {
            mousePosition2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition2.x - deltaX2, mousePosition2.y - deltaY2); //kam se objekt premakne
        }
    }

    void OnMouseUp()
    {
        // A drop counts as placed when it lands within 1.4 world units of CDplace2 on both axes;
        // that is a square, not a circle. Once placed, notri2 stays true and dragging is disabled
        // for good.
        if (Mathf.Abs(transform.position.x - CDplace2.position.x) <= 1.4 && Mathf.Abs(transform.position.y - CDplace2.position.y) <= 1.4)  
        //odstranimo mouseover če je pravilno pobrano, sicer se obrne nazaj
         {
            transform.position = new Vector2(CDplace2.position.x, CDplace2.position.y); //v smeri, kam smo ga povlekli
            notri2 = true;
            return;
        }
        // Any miss snaps the object back to where it stood at Start.
        transform.position = new Vector2(zacetnaPozicija2.x, zacetnaPozicija2.y);

    }
}

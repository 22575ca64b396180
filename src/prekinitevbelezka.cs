using UnityEngine;

public class prekinitevbelezka : MonoBehaviour
//povleci objekt v okvir
{ 
   [SerializeField] //ključno mesto za povlecki objekta
    private Transform CDplace3;  

    private Vector2 mousePosition3;
    Vector2 zacetnaPozicija3;

    private float deltaX3, deltaY3;
    public bool notri3;


    private void Start()
    {
        zacetnaPozicija3 = transform.position;
    }
    void OnMouseDown()
    {
        if (!notri3)
        {
            //objekt se ne odmakne na stran
            deltaX3 = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
            // The offset taken here keeps the grabbed point under the cursor for the whole drag.
            deltaY3 = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
        }
    }

    void OnMouseDrag()
    {
        if (!notri3)
        {
            mousePosition3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition3.x - deltaX3, mousePosition3.y - deltaY3); //kam se objekt premakne
        }
    }

    void OnMouseUp()
    {
        // A drop within 1.4 units of CDplace3 on each axis snaps into place and sets notri3, after
        // which drags are ignored. Any other drop returns the object to its start position.
        if (Mathf.Abs(transform.position.x - CDplace3.position.x) <= 1.4 && Mathf.Abs(transform.position.y - CDplace3.position.y) <= 1.4)  
        //odstranimo mouseover če je pravilno pobrano, sicer se obrne nazaj
         {
            transform.position = new Vector2(CDplace3.position.x, CDplace3.position.y); //v smeri, kam smo ga povlekli
            notri3 = true;
            return;
        }
        transform.position = new Vector2(zacetnaPozicija3.x, zacetnaPozicija3.y);

    }
}

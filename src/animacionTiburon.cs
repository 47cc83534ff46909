/*
 * Shows and hides five animation objects in steps. Nothing is set in Start, so each object begins
 * in the state the scene gives it. moverTiburon2 and moverTiburon3 swap one object for the next,
 * while the other methods only show or only hide a single object.
 */
using UnityEngine;

public class animacionTiburon : MonoBehaviour
{
    public GameObject animacion0;
    public GameObject animacion1;
    public GameObject animacion2;
    public GameObject animacion3;
    public GameObject animacion4;
    public void mostrarPeces()
    {
        animacion0.SetActive(true);
    }
    public void moverTiburon1()
    {
        animacion1.SetActive(true);

    }
    public void quitarTiburon1()
    {
        animacion1.SetActive(false);

    }
    public void moverTiburon2()
    {
        animacion1.SetActive(false);
        animacion2.SetActive(true);

    }
    public void moverTiburon3()
    {
        animacion2.SetActive(false);
        animacion3.SetActive(true);

    }
    public void quitarTiburon3()
    {
        animacion3.SetActive(false);

    }
    public void moverTiburon4()
    {
        animacion4.SetActive(true);
    }
}

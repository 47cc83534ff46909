/*
 * Steps through three animation objects by toggling their active state: the first is shown, then
 * replaced by the second, which can also be hidden, and the third is shown independently.
 */
using UnityEngine;

public class animacionJirafa : MonoBehaviour
{
    public GameObject animacion1;
    public GameObject animacion2;
    public GameObject animacion3;
    public Animator anim;

    public void moverJirafa()
    {

        animacion1.SetActive(true);
    }
    public void moverJirafa2()
    {
        animacion1.SetActive(false);
        animacion2.SetActive(true);
    }
    public void quitarJirafa2()
    {
        animacion2.SetActive(false);
    }
    public void moverJirafa3()
    {
        animacion3.SetActive(true);
    }

}

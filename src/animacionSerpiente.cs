/*
 * Sequences four animation objects. Start enables the Animator and hides objects two to four. Each
 * later call hides the current object and shows the next, and quitarSerpiente3 hides the third
 * without a successor, so the first object's visibility comes from the scene.
 */
using UnityEngine;

public class animacionSerpiente : MonoBehaviour
{

    public GameObject animacion1;
    public GameObject animacion2;
    public GameObject animacion3;
    public GameObject animacion4;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
       
        anim.enabled = true;
        animacion2.SetActive(false);
        animacion3.SetActive(false);
        animacion4.SetActive(false);

    }

    

    public void moverSerpiente1()
    {
       
        // Only sets the animaLateral1 Animator parameter; what it plays depends on the Animator's
        // controller.
        anim.SetBool("animaLateral1", true);

    }
    public void moverSerpiente2()
    {
        animacion1.SetActive(false);
        animacion2.SetActive(true);

    }
    public void moverSerpiente3()
    {
        animacion2.SetActive(false);
        animacion3.SetActive(true);

    }
    public void quitarSerpiente3()
    {
        animacion3.SetActive(false);

    }
    public void moverSerpiente4()
    {
        animacion3.SetActive(false);
        animacion4.SetActive(true);
    }

}

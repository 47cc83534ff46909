/*
 * Stores the chosen view option in the vrVista PlayerPrefs key; only 0 and 1 are saved, and any
 * other value changes nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class opcionVis : MonoBehaviour
{
    public void vis(int tipoVisual) {
        if (tipoVisual == 0) //Para centro derecho
        {
            PlayerPrefs.SetInt("vrVista", 0);
         
        }
        if (tipoVisual == 1) //Para centro izquierdo
        {
            PlayerPrefs.SetInt("vrVista", 1);

        }
    }
}

/*
 * Runs a timed show for one connected viewer by moving a single camera, camaraObra, between fixed
 * screen positions and along a scripted path while switching scene objects on and off. Start hides
 * every scene object and shows the start screen; conectado and the public empezo and tiempoObra
 * fields drive it forward. Each frame Update turns tiempoObra into a countdown, tiempoFinal, that
 * starts at 900, and compares it with hard-coded values: exact matches fire one-shot events,
 * ranges run per-frame motion, and the posX, posY and posZ fields carry the camera position from
 * one stage to the next. While connected but not started, Update shows a connecting screen for
 * three seconds and then hands over to the noDisponible coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SingularityManager : MonoBehaviour
{
    /// <summary>
    /// Read only by Update here; until it turns true, a connected viewer stays in the connecting
    /// and waiting branch.
    /// </summary>
    public bool empezo;
    private bool estaConectado;
    /// <summary>
    /// Set false in Start and not changed by this class, so the timeline branch runs whenever the
    /// show has started and not finished.
    /// </summary>
    private bool ClienteBailarin;

    public GameObject pantallaEspera;
    public GameObject camaraObra;

    public TextMesh Aviso;
    /// <summary>
    /// Appended as-is to the Aviso label on every frame, whether or not the viewer is connected.
    /// </summary>
    public string cantidadConectados;
    private GameObject[] usuarios;

    public bool singleton;
    public GameObject pantallaNoDisponible;
    public GameObject pantallaInicial;
    public GameObject esferaInicial;
    public GameObject pantallaConectando;
    public GameObject pantallaFin;
    public bool cancelarConexion;
    /// <summary>
    /// True until noDisponible finishes; decides whether the three-second timeout starts that
    /// coroutine or just shows the waiting screen.
    /// </summary>
    private bool inicial;
    private float tempTimer;
    /// <summary>
    /// Set true as soon as noDisponible starts.
    /// </summary>
    public bool validarBailarinListo;

    /// <summary>
    /// Not written by this class; Update uses only its integer part, so 12.9 counts as 12.
    /// </summary>
    public float tiempoObra;
    public bool finalizoObra;
    private int tiempo_transcurrido;
    /// <summary>
    /// Subtracted from tiempoObra when computing elapsed time; this class never assigns it, so it
    /// stays 0.
    /// </summary>
    private int tiempo_memoria;
    /// <summary>
    /// Countdown start: tiempoFinal is 900 at zero elapsed time and reaches the 279 end marker
    /// after 621 units.
    /// </summary>
    private int TiempoEmpieza = 900;
    private int tiempoFinal;
    private int contador;

    public GameObject Escena1;
    public GameObject Escena2;
    public GameObject Escena3;
    public GameObject Escena4;
    /// <summary>
    /// Each flag is set while its transition object is growing and cleared once the object passes
    /// its size limit and the scene has been swapped.
    /// </summary>
    private bool agrandarMundo;
    private bool agrandarMundo2;
    public GameObject cambioMundo;
    public GameObject cambioMundo2;
    /// <summary>
    /// Added to a transition object's scale once per frame, so growth speed depends on frame rate,
    /// not on tiempoFinal.
    /// </summary>
    private Vector3 scaleChange;

    /// <summary>
    /// One-shot guard for fixed camera placements: a placement sets it true so later frames in the
    /// same range leave the camera alone, and tiempoFinal 756, 754 and 394 clear it again.
    /// </summary>
    private bool movCamara;
    /// <summary>
    /// Camera position carried between stages; the incremental moves in Update add to whatever the
    /// previous stage left here.
    /// </summary>
    private float posY;
    private float posX;
    private float posZ;
    public GameObject asteroides;
    public GameObject galaxia1;
    public GameObject galaxia2;
    public GameObject planta;
    public GameObject flor;
    public GameObject flor2;
    private float escalar;
    public GameObject bosque;
    public GameObject tiburon;
    public GameObject peces;
    public GameObject tiburon2;
    public GameObject sol;
    public GameObject particulasPuntos;
    public GameObject particulasPuntos2;
    public GameObject superNova;
    public GameObject saturno;
    public GameObject tierra;

    /// <summary>
    /// ingresoTarde marks a viewer whose first timeline frame came after tiempoFinal fell below
    /// 892, tiempoIngreso keeps that first value, and ingresoInicial makes the check run once.
    /// </summary>
    private bool ingresoTarde;
    private bool ingresoInicial;
    private int tiempoIngreso;

    void Start()
    {
      empezo = false;
      estaConectado = false;
      cancelarConexion = true;
      inicial = true;
      ClienteBailarin = false;
      validarBailarinListo = false;
      finalizoObra = false;
      tiempoFinal = 0;
      tempTimer = 0f;

      //Screens
      pantallaEspera.SetActive(true);
      pantallaNoDisponible.SetActive(false);
      pantallaConectando.SetActive(false);
      pantallaFin.SetActive(false);

      //ESCENAS
      Escena1.SetActive(false);
      Escena2.SetActive(false);
      Escena3.SetActive(false);
      Escena4.SetActive(false);

      //PARTICULAS
      scaleChange = new Vector3(0.01f, 0.01f, 0.01f);

      agrandarMundo = false;
      cambioMundo.SetActive(false);
      agrandarMundo2 = false;
      cambioMundo2.SetActive(false);

      //camara
      movCamara = false;
      // These starting values match the fixed placement used from 406 down to 288.
      posX = 0.02f;
      posY = 0.94f;
      posZ = -2.28f;

      //volar
      asteroides.SetActive(false);
      galaxia1.SetActive(false);
      galaxia2.SetActive(false);
      planta.SetActive(false);
      flor.SetActive(false);
      flor2.SetActive(false);
      escalar = 0f;
      bosque.SetActive(false);
      tiburon.SetActive(false);
      peces.SetActive(false);
      tiburon2.SetActive(false);
      particulasPuntos2.SetActive(false);
      sol.SetActive(false);
      superNova.SetActive(false);
      saturno.SetActive(false);
      tierra.SetActive(false);

      ingresoTarde = false;
      ingresoInicial = false;
      tiempoIngreso = 0;

      camaraObra.transform.position = new Vector3(-51.53f, 1.59f, 0.8f);
      pantallaInicial.SetActive(true);
      esferaInicial.SetActive(true);
    }

    void Update()
    {
      // Runs on every frame, before any connection check.
      Aviso.text = "Usuarios conectados:"+cantidadConectados;
        if (estaConectado == true)
        {
          if(empezo == true)
          {
            if(finalizoObra == true)
            {
              // Once finished, this runs every frame and the timeline block below is skipped,
              // which keeps the camera at the end screen.
              camaraObra.transform.position = new Vector3(-88.8f, 1.59f, -0.1f);
              pantallaFin.SetActive(true);
            }

            if(ClienteBailarin==false && finalizoObra==false)
            {
              esferaInicial.SetActive(false);
              pantallaEspera.SetActive(false);
              pantallaConectando.SetActive(false);

              // Worked example: tiempoObra 10.7 and tiempo_memoria 0 give tiempo_transcurrido 10
              // and tiempoFinal 890.
              tiempo_transcurrido = ((int)tiempoObra) - tiempo_memoria;
              tiempoFinal = TiempoEmpieza - tiempo_transcurrido;

              // Runs on the first timeline frame only: a viewer arriving with tiempoFinal at 892
              // or above starts at the opening camera spot and follows the full path; otherwise
              // the arrival value is saved for the checks further down.
              if(ingresoInicial==false){
                  if(tiempoFinal >= 892){
                      camaraObra.transform.position = new Vector3(0, 0.92f,-1.69f);
                      ingresoTarde = false;
                  }else{
                      ingresoTarde = true;
                      tiempoIngreso = tiempoFinal;
                  }
                  ingresoInicial = true;
              }

              // Late viewers get a fixed camera spot for the segment they arrived in, and
              // movCamara keeps each placement to a single frame. Unlike its neighbours, the 756
              // to 737 range does not set movCamara, so it repositions the camera on every frame
              // while the flag is clear.
              if(ingresoTarde==true){
                if(tiempoFinal <= TiempoEmpieza && tiempoFinal >= 757 && movCamara==false){
          posX = 0f;
          posY = 0.92f;
          posZ = -1.69f;

          camaraObra.transform.position = new Vector3(posX, posY ,posZ);
          camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
          movCamara = true;
        }

        if (tiempoFinal <= 756 && tiempoFinal >= 737 && movCamara==false)
        {
          posX = 0.02f;
          posY = 1.29f;
          posZ = -0.38f;

          camaraObra.transform.position = new Vector3(posX, posY ,posZ);
        }

        if (tiempoFinal <= 735 && tiempoFinal >= 471 && movCamara == false)
        {
          posX = 0.08f;
          posY = 1.01f;
          posZ = -1.44f;

          camaraObra.transform.position = new Vector3(posX, posY, posZ);
          camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
          movCamara = true;
        }

        if (tiempoFinal <= 469 && tiempoFinal >= 407 && movCamara == false)
        {
          posX = 0.08f;
          posY = 1.01f;
          posZ = -1.44f;

          camaraObra.transform.position = new Vector3(posX, posY, posZ);
          camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
          movCamara = true;
        }

        if (tiempoFinal <= 406 && tiempoFinal >= 396 && movCamara == false)
        {
          posX = 0.02f;
          posY = 0.94f;
          posZ = -2.28f;

          camaraObra.transform.position = new Vector3(posX, posY, posZ);
          camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
          movCamara = true;
        }

        if (tiempoFinal <= 394 && tiempoFinal >= 288 && movCamara == false)
        {
          posX = 0.02f;
          posY = 0.94f;
          posZ = -2.28f;

          camaraObra.transform.position = new Vector3(posX, posY, posZ);
          camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
          movCamara = true;
        }
        }

        // Re-activated every frame from 900 down to 580, which also covers late arrivals.
        if (tiempoFinal <= TiempoEmpieza && tiempoFinal >= 580)
        {
          Escena1.SetActive(true);
        }

        // Clearing the guard at 756, placing at 755 and clearing again at 754 gives exactly one
        // placement at 755 and then frees the guard for later stages.
        if (tiempoFinal == 756)
        {
          movCamara = false;
        }

        if (tiempoFinal == 755 && movCamara == false)
        {
          posX = 0.02f;
          posY = 1.29f;
          posZ = -0.38f;

          camaraObra.transform.position = new Vector3(posX, posY, posZ);
          camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
          movCamara = true;
        }

        if (tiempoFinal == 754)
        {
          movCamara = false;
        }

        // && binds tighter than ||, so this reads as (late with tiempoIngreso from 737 to 900) or
        // on time; a viewer arriving at 700 skips these moves and keeps the spot set for the 735
        // to 471 range.
        if(ingresoTarde==true && (tiempoIngreso >= 737 && tiempoIngreso <= TiempoEmpieza) || ingresoTarde == false)
        {

          if(tiempoFinal <= 736 && tiempoFinal >= 731)
          {
              // posZ grows by one eighteenth of each frame's deltaTime while tiempoFinal is
              // between 736 and 731.
              posZ += Time.deltaTime/18;
              camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          // Sets the start point of the next climb without moving the camera; the move happens
          // from 684 onward.
          if (tiempoFinal == 685)
          {
              posY = -0.07f;
              posX = 0.08f;
          }

          if(tiempoFinal <= 684 && tiempoFinal > 673)
          {
            posY += Time.deltaTime/8;
            camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          if (tiempoFinal <= 673 && tiempoFinal >= 660)
          {
              asteroides.SetActive(true);
              posZ -= Time.deltaTime/10;
              camaraObra.transform.position = new Vector3(posX, posY , posZ);
          }

          // At 660 this range and the previous one both apply, so posZ and posY change in the same
          // frame.
          if (tiempoFinal <= 660 && tiempoFinal >= 658)
          {
              posY -= Time.deltaTime/10;
              camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }
        }

        // Events on exact values repeat on every frame of that unit; setting an already active
        // object active has no further effect.
        if (tiempoFinal == 650)
        {
            galaxia1.SetActive(true);
        }

        if (tiempoFinal == 635)
        {
            galaxia2.SetActive(true);
        }

        if (tiempoFinal == 605)
        {
            galaxia1.SetActive(false);
        }

        if (tiempoFinal == 600)
        {
            galaxia2.SetActive(false);
        }

          // Starts the first world change: cambioMundo is shown and grows by scaleChange each
          // frame until its y scale passes 5.2, and then Escena1 is swapped for Escena2. From a y
          // scale of 1 this takes about 421 frames.
          if (tiempoFinal == 580)
          {
            cambioMundo.SetActive(true);
            agrandarMundo = true;
          }

          if (agrandarMundo == true)
          {
            cambioMundo.transform.localScale += scaleChange;
            if (cambioMundo.transform.localScale.y > 5.2f)
            {
                Escena1.SetActive(false);
                Escena2.SetActive(true);
                particulasPuntos.SetActive(true);
                cambioMundo.SetActive(false);
                agrandarMundo = false;
            }
          }

        // Keeps Escena2 on from 564 down to 395, including for late arrivals.
        if(tiempoFinal < 565 && tiempoFinal >= 395)
        {
          Escena2.SetActive(true);
        }

        if (tiempoFinal == 565)
        {
            planta.SetActive(true);
        }

        if (tiempoFinal == 524)
        {
            planta.SetActive(false);
        }

        // Flower pulse: during 522 escalar grows by each frame's deltaTime and sets the scale, 521
        // holds it, during 520 it shrinks, and 519 resets escalar and hides the flower. The same
        // pattern repeats from 513 to 510 for flor and from 509 to 506 for flor2.
        if (tiempoFinal == 522)
        {
            flor.SetActive(true);
            escalar += Time.deltaTime;
            flor.transform.localScale = new Vector3(escalar, escalar, escalar);
        }

        if (tiempoFinal == 520)
        {
            escalar -= Time.deltaTime;
            // The check keeps negative values from being written as scale; once escalar drops
            // below 0, the last non-negative scale stays until the reset.
            if (escalar >= 0)
            {
                flor.transform.localScale = new Vector3(escalar, escalar, escalar);
            }
        }

        if (tiempoFinal == 519)
        {
            escalar = 0;
            flor.SetActive(false);
        }

        if (tiempoFinal == 513)
        {
            flor.SetActive(true);
            escalar += Time.deltaTime;
            flor.transform.localScale = new Vector3(escalar, escalar, escalar);
        }

        if (tiempoFinal == 511)
        {
            escalar -= Time.deltaTime;
            if (escalar >= 0)
            {
                flor.transform.localScale = new Vector3(escalar, escalar, escalar);
            }
        }

        if (tiempoFinal == 510)
        {
            escalar = 0;
            flor.SetActive(false);
        }

        if (tiempoFinal == 509)
        {
            flor2.SetActive(true);
            escalar += Time.deltaTime;
            flor2.transform.localScale = new Vector3(escalar, escalar, escalar);
        }

        if (tiempoFinal == 507)
        {
            escalar -= Time.deltaTime;
            if (escalar >= 0)
            {
                flor2.transform.localScale = new Vector3(escalar, escalar, escalar);
            }
        }

        if (tiempoFinal == 506)
        {
            escalar = 0;
            flor2.SetActive(false);
        }

        if(tiempoFinal == 498)
        {
            bosque.SetActive(true);
        }

        if(tiempoFinal == 470)
        {
            bosque.SetActive(false);
        }

        if(tiempoFinal == 465)
        {
            tiburon.SetActive(true);
        }

        if(tiempoFinal == 458)
        {
            tiburon.SetActive(false);
        }

        // Same precedence as above: runs for on-time viewers and for late viewers who arrived at
        // 469 or above.
        if(ingresoTarde == true && (tiempoIngreso >= 469) || ingresoTarde == false)
        {
          // These moves are relative to posX, posY and posZ as left by the previous stage or by
          // the late-arrival placement, so changing one stage shifts every later point of the
          // path.
          if (tiempoFinal <= 470 && tiempoFinal >= 466)
          {
            posY += Time.deltaTime/4;
            camaraObra.transform.position = new Vector3(posX, posY ,posZ);
          }

          if(tiempoFinal <= 458 && tiempoFinal >= 455)
          {
            posX += Time.deltaTime/4;
            camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          if(tiempoFinal <= 454 && tiempoFinal > 448)
          {
            posZ -= Time.deltaTime/6;
            posX += Time.deltaTime/6;
            camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          if(tiempoFinal <= 447 && tiempoFinal >= 440)
          {
            posZ -= Time.deltaTime/6;
            posX += Time.deltaTime/6;
            camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          // The particle swap sits inside this range, so it repeats on every frame from 439 to
          // 433.
          if(tiempoFinal <= 439 && tiempoFinal >= 433)
          {
              particulasPuntos.SetActive(false);
              particulasPuntos2.SetActive(true);
            posX -= Time.deltaTime/2.5f;
            camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          if (tiempoFinal <= 416 && tiempoFinal >= 412)
          {
            posZ += Time.deltaTime/5;
            posY -= Time.deltaTime/6;
            camaraObra.transform.position = new Vector3(posX, posY, posZ);
          }

          if(tiempoFinal <= 411 && tiempoFinal >=408 )
          {
            posY += Time.deltaTime/2;
            camaraObra.transform.position = new Vector3(posX, posY , posZ);
          }
        }

        if(tiempoFinal == 438)
        {
            peces.SetActive(true);
        }

        if(tiempoFinal == 416)
        {
            peces.SetActive(false);
        }

        if(tiempoFinal == 428)
        {
            tiburon2.SetActive(true);
        }

        if(tiempoFinal == 417)
        {
            tiburon2.SetActive(false);
        }

        // movCamara is cleared just before it is tested, so this placement is applied on every
        // frame of 395; 394 then clears the guard for later placements.
        if(tiempoFinal == 395)
        {
            particulasPuntos2.SetActive(false);

            movCamara = false;
            posX = 0.02f;
            posY = 1.31f;
            posZ = -2.28f;

            if (movCamara == false)
            {
               camaraObra.transform.position = new Vector3(posX, posY, posZ);
               camaraObra.transform.rotation = Quaternion.Euler(0, 0, 0);
               movCamara = true;
            }
        }

        if (tiempoFinal == 394)
        {
          movCamara = false;
        }

        // Second world change, as at 580 but with a y-scale limit of 9, swapping Escena2 for
        // Escena3.
        if (tiempoFinal == 390)
        {
          cambioMundo2.SetActive(true);
          agrandarMundo2 = true;
        }

        if (agrandarMundo2 == true)
        {
          cambioMundo2.transform.localScale += scaleChange;
          if (cambioMundo2.transform.localScale.y > 9f)
          {
              Escena2.SetActive(false);
              Escena3.SetActive(true);
              cambioMundo2.SetActive(false);
              agrandarMundo2 = false;
          }
        }

        if (tiempoFinal < 360 && tiempoFinal >= 200)
        {
          Escena3.SetActive(true);
        }

        if (tiempoFinal == 360)
        {
            sol.SetActive(true);
        }

        if(tiempoFinal == 355)
        {
            superNova.SetActive(true);
        }

        if (tiempoFinal == 347)
        {
            superNova.SetActive(false);
        }

        if (tiempoFinal == 343)
        {
            sol.SetActive(false);
        }

        if (tiempoFinal == 340)
        {
            saturno.SetActive(true);
        }

        if (tiempoFinal == 324)
        {
            saturno.SetActive(false);
        }

        if (tiempoFinal == 320)
        {
            tierra.SetActive(true);
        }

        if(tiempoFinal <= 287 && tiempoFinal >= 280)
        {
          posZ += Time.deltaTime/4;
          camaraObra.transform.position = new Vector3(posX, posY, posZ);
        }

        // Setting this ends the timeline on the next frame: the finished branch at the top takes
        // over and moves the camera to the end screen.
        if(tiempoFinal <= 279)
        {
          finalizoObra = true;
        }

            }
          }else{
            // Connected but not started: for the first three seconds of tempTimer the connecting
            // screen is shown; after that, control passes to noDisponible or, once that has run,
            // to the waiting screen.
            esferaInicial.SetActive(false);
            pantallaEspera.SetActive(false);
          tempTimer += Time.deltaTime;
          if(tempTimer >= 3f){
            if(inicial==true){
              // inicial only turns false at the end of noDisponible, at least three seconds later,
              // so until then this starts another copy of the coroutine on every frame.
              StartCoroutine("noDisponible");
            }else{
              camaraObra.transform.position = new Vector3(-68.4f, 1.59f, 0.6f);
              // pantallaEspera was hidden above on this same frame, so after the timeout it ends
              // each frame active.
              pantallaEspera.SetActive(true);
            }
          }else{
            camaraObra.transform.position = new Vector3(-24.9f, 1.59f, 0.1f);
            pantallaConectando.SetActive(true);
          }
        }
    }
    }

    /// <summary>
    /// The only place in this class where estaConectado becomes true; nothing here sets it back to
    /// false.
    /// </summary>
    public void conectado(){
      estaConectado = true;
    }

    /// <summary>
    /// After a two-second wait, cancelarConexion decides the outcome: true, its Start value, shows
    /// the not-available screen and loads the Start scene five seconds later, while false hides
    /// that screen. After either branch the coroutine waits one more second and clears inicial, so
    /// later timeouts show the waiting screen.
    /// </summary>
    IEnumerator noDisponible(){
        validarBailarinListo = true;
      yield return new WaitForSeconds(2.0f);
      if(cancelarConexion==true){
          camaraObra.transform.position = new Vector3(-37.9f, 1.59f, 0.6f);
                pantallaNoDisponible.SetActive(true);
          pantallaConectando.SetActive(false);
          yield return new WaitForSeconds(5.0f);
          SceneManager.LoadScene("Start");
      }else{
          pantallaNoDisponible.SetActive(false);
      }
      yield return new WaitForSeconds(1.0f);
      inicial = false;
    }
}

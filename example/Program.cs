using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: plays the engine's and the show server's part. It applies the menu's VR choice, builds
/// the show scene and runs frames of 1/30 s until the end screen shows or a scene is asked for.
/// </summary>
public class Program
{
    public readonly SingularityManager manager;
    public readonly GameObject camera;
    /// <summary>
    /// The objects made for the manager's GameObject fields, in field order.
    /// </summary>
    public readonly List<GameObject> objects = new List<GameObject>();
    readonly int late;
    readonly bool dancer;
    double connectedAt = -1;
    double startedAt = -1;

    public Program(bool vr, int late, bool dancer)
    {
        // The menu scene's part: its toggle sets the VR mode kept across scenes.
        new GameObject("Menu").AddComponent<VRSceneConfigHandler>().SetVRMode(vr);

        // The show scene.
        FrameLoop.Clear();
        SceneManager.sceneAskedFor = null;
        camera = new GameObject("camaraObra");
        camera.AddComponent<Camera>();
        camera.AddComponent<MixedVRCameraController>();
        manager = new GameObject("SingularityManager").AddComponent<SingularityManager>();
        manager.camaraObra = camera;
        manager.Aviso = new GameObject("Aviso").AddComponent<TextMesh>();
        foreach (FieldInfo field in typeof(SingularityManager).GetFields())
        {
            if (field.FieldType == typeof(GameObject) && field.GetValue(manager) == null)
            {
                GameObject made = new GameObject(field.Name);
                field.SetValue(manager, made);
                objects.Add(made);
            }
        }
        this.late = late;
        this.dancer = dancer;
    }

    public bool ended => manager.pantallaFin.activeSelf || SceneManager.sceneAskedFor != null;
    public int secondsLeft => 900 - (int)manager.tiempoObra;
    public string activeNames => string.Join(" ", objects.Where(made => made.activeSelf).Select(made => made.name));

    /// <summary>
    /// Runs one frame of the scene, then the server's part.
    /// </summary>
    public void Frame()
    {
        FrameLoop.RunFrame(1f / 30f);

        // The show's server, a plain stand-in: it connects after the first frame, answers that the
        // dancer is ready unless there is none, starts the show 10 s after connecting and then sends
        // the show's seconds, plus those of a late join.
        double now = Time.timeAsDouble;
        if (connectedAt < 0)
        {
            manager.conectado();
            manager.cantidadConectados = "1";
            connectedAt = now;
        }
        if (dancer && manager.validarBailarinListo)
        {
            manager.cancelarConexion = false;
        }
        if (dancer && startedAt < 0 && now - connectedAt >= 10)
        {
            manager.empezo = true;
            startedAt = now;
        }
        if (startedAt >= 0)
        {
            manager.tiempoObra = (float)(now - startedAt) + late;
        }
    }

    /// <summary>
    /// Flags: --vr, --late N (seconds of the show already gone), --no-dancer.
    /// </summary>
    public static void Main(string[] args)
    {
        int lateAt = System.Array.IndexOf(args, "--late");
        Program show = new Program(args.Contains("--vr"), lateAt >= 0 ? int.Parse(args[lateAt + 1]) : 0, !args.Contains("--no-dancer"));
        string shown = null;
        do
        {
            show.Frame();
            string active = show.activeNames;
            if (active != shown)
            {
                string left = show.manager.empezo ? show.secondsLeft + " s left" : "waiting";
                System.Console.WriteLine($"{left}, camera {show.camera.transform.position}: {active}");
                shown = active;
            }
        }
        while (!show.ended);
        System.Console.WriteLine("Aviso: " + show.manager.Aviso.text);
        if (SceneManager.sceneAskedFor != null)
        {
            System.Console.WriteLine("Scene asked for: " + SceneManager.sceneAskedFor);
        }
    }
}

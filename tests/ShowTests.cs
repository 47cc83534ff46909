/*
 * Drives the show program one frame at a time and checks what it produces: which screens and props
 * are active, where the camera stands, the connected-users notice, the countdown in secondsLeft
 * and the scene it asks for at the end. Each test builds its own Program, runs frames until a
 * condition holds, then asserts. The third constructor argument decides whether the dancer is
 * ready, and a nonzero second argument gives a late join.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The show scene and server of the start (example/Program.cs), run frame by frame.
/// </summary>
public class ShowTests : SceneTest
{
    static void RunUntil(Program show, System.Func<bool> done)
    {
        // A do-while, so at least one frame runs even when the condition already holds.
        do
        {
            show.Frame();
        }
        while (!done());
    }

    [Fact]
    public void StartShowsTheStartScreenAndTheNoticeCountsTheConnected()
    {
        Program show = new Program(false, 0, true);
        show.Frame();
        Assert.Equal("pantallaEspera pantallaInicial esferaInicial particulasPuntos", show.activeNames);
        AssertPosition(-51.53f, 1.59f, 0.8f, show.camera.transform.position);
        Assert.Equal("Usuarios conectados:", show.manager.Aviso.text);
        // The number of connected users appears only on the second frame.
        show.Frame();
        Assert.Equal("Usuarios conectados:1", show.manager.Aviso.text);
    }

    [Fact]
    public void WithTheDancerReadyItConnectsForThreeSecondsThenWaitsForTheStart()
    {
        Program show = new Program(false, 0, true);
        RunUntil(show, () => Time.timeAsDouble >= 2.9);
        Assert.True(show.manager.pantallaConectando.activeSelf);
        AssertPosition(-24.9f, 1.59f, 0.1f, show.camera.transform.position);
        RunUntil(show, () => Time.timeAsDouble >= 9.9);
        Assert.False(show.manager.empezo);
        Assert.True(show.manager.pantallaEspera.activeSelf);
        Assert.False(show.manager.pantallaNoDisponible.activeSelf);
        AssertPosition(-68.4f, 1.59f, 0.6f, show.camera.transform.position);
    }

    [Fact]
    public void WithoutTheDancerTheUnavailableScreenShowsThenStartIsLoaded()
    {
        Program show = new Program(false, 0, false);
        RunUntil(show, () => Time.timeAsDouble >= 6);
        Assert.True(show.manager.pantallaNoDisponible.activeSelf);
        Assert.False(show.manager.pantallaConectando.activeSelf);
        AssertPosition(-37.9f, 1.59f, 0.6f, show.camera.transform.position);
        RunUntil(show, () => show.ended);
        Assert.Equal("Start", SceneManager.sceneAskedFor);
        // The show ends and asks for Start about ten seconds in, within a 0.2 second margin.
        Assert.InRange(Time.timeAsDouble, 10, 10.2);
    }

    [Fact]
    public void OnTimeTheShowRunsThroughTheThreeWorldsToTheEndScreen()
    {
        Program show = new Program(false, 0, true);
        SingularityManager manager = show.manager;
        RunUntil(show, () => manager.empezo);
        // One more frame after empezo turns true, so that the camera is in its show position
        // before it is checked.
        show.Frame();
        AssertPosition(0, 0.92f, -1.69f, show.camera.transform.position);

        string[] props = { "asteroides", "galaxia1", "galaxia2", "planta", "flor", "flor2", "bosque", "tiburon", "tiburon2", "peces", "particulasPuntos", "particulasPuntos2", "sol", "superNova", "saturno", "tierra", "cambioMundo", "cambioMundo2" };
        HashSet<string> seen = new HashSet<string>();
        List<string> worlds = new List<string>();
        float flowerSize = 0;
        Vector3 cameraAt600 = default;
        do
        {
            string world = string.Join(" ", new[] { manager.Escena1, manager.Escena2, manager.Escena3 }.Where(made => made.activeSelf).Select(made => made.name));
            // Only changes are recorded, so worlds lists each distinct state in order; a frame
            // with no world or two worlds active would add an extra entry and fail the check
            // below.
            if (worlds.LastOrDefault() != world)
            {
                worlds.Add(world);
            }
            seen.UnionWith(show.objects.Where(made => made.activeSelf).Select(made => made.name));
            flowerSize = System.Math.Max(flowerSize, System.Math.Max(manager.flor.transform.localScale.x, manager.flor2.transform.localScale.x));
            // Keeps the last camera position seen before the countdown reaches 600.
            if (show.secondsLeft > 600)
            {
                cameraAt600 = show.camera.transform.position;
            }
            show.Frame();
        }
        while (!show.ended);

        Assert.Equal(new[] { "Escena1", "Escena2", "Escena3" }, worlds);
        Assert.Empty(props.Except(seen));
        Assert.InRange(flowerSize, 0.9f, 1.1f);
        AssertPosition(0.08f, 1.01f, -1.45f, cameraAt600, 0.02f);
        // The end screen is reached with at most 279 seconds left on the countdown.
        Assert.True(show.secondsLeft <= 279);
        AssertPosition(-88.8f, 1.59f, -0.1f, show.camera.transform.position);
    }

    [Fact]
    public void ALateJoinIsPlacedAtItsWindowsSpotAndSkipsTheEarlyPaths()
    {
        Program show = new Program(false, 200, true);
        RunUntil(show, () => show.manager.empezo);
        show.Frame();
        // With 200 as the second argument, the countdown reads 700 on the first frame after the
        // start.
        Assert.Equal(700, show.secondsLeft);
        AssertPosition(0.08f, 1.01f, -1.44f, show.camera.transform.position);
        RunUntil(show, () => show.secondsLeft <= 600);
        // The camera is at the same spot at the start and at 600 seconds left, matching the
        // earlier test's position at 600.
        AssertPosition(0.08f, 1.01f, -1.44f, show.camera.transform.position);
    }
}

/*
 * Builds stage objects for each animal script, calls the script's event methods directly in the
 * order its animation would, and after each call checks which stages are active, written as a
 * string of 1s and 0s. The snake test also runs one frame so that what the snake does on waking is
 * checked too.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The animals' stages, switched by their animation events.
/// </summary>
public class AnimalTests : SceneTest
{
    /// <summary>
    /// Makes count objects named animacion0, animacion1 and so on, all with the same starting
    /// active flag, so a check can tell which flags an event method changed.
    /// </summary>
    static GameObject[] Stages(int count, bool active)
    {
        return Enumerable.Range(0, count).Select(index =>
        {
            GameObject stage = new GameObject("animacion" + index);
            stage.SetActive(active);
            return stage;
        }).ToArray();
    }

    /// <summary>
    /// Gives one character per stage in array order, 1 for active: three stages with only the
    /// second active give "010".
    /// </summary>
    static string Shown(GameObject[] stages)
    {
        return string.Concat(stages.Select(stage => stage.activeSelf ? "1" : "0"));
    }

    [Fact]
    public void GiraffeEventsShowHandOverAndHideItsStages()
    {
        // The giraffe's stages start hidden, so each 1 in the checks below comes from an event
        // method.
        GameObject[] stages = Stages(3, false);
        animacionJirafa jirafa = new GameObject("Jirafa").AddComponent<animacionJirafa>();
        (jirafa.animacion1, jirafa.animacion2, jirafa.animacion3) = (stages[0], stages[1], stages[2]);
        jirafa.moverJirafa();
        Assert.Equal("100", Shown(stages));
        jirafa.moverJirafa2();
        Assert.Equal("010", Shown(stages));
        jirafa.quitarJirafa2();
        Assert.Equal("000", Shown(stages));
        jirafa.moverJirafa3();
        Assert.Equal("001", Shown(stages));
    }

    [Fact]
    public void SnakeStartsOnStageOneAndEachMoveHandsOverToTheNext()
    {
        // The snake's stages start active and its animator disabled; the first frame must enable
        // the animator and hide every stage but the first, giving "1000".
        GameObject[] stages = Stages(4, true);
        GameObject body = new GameObject("Serpiente");
        animacionSerpiente serpiente = body.AddComponent<animacionSerpiente>();
        (serpiente.animacion1, serpiente.animacion2, serpiente.animacion3, serpiente.animacion4) = (stages[0], stages[1], stages[2], stages[3]);
        serpiente.anim = body.AddComponent<Animator>();
        serpiente.anim.enabled = false;
        FrameLoop.RunFrame(0.1f);
        Assert.True(serpiente.anim.enabled);
        Assert.Equal("1000", Shown(stages));

        // moverSerpiente1 is checked only through the animator's bool, not through the stages.
        serpiente.moverSerpiente1();
        Assert.True(serpiente.anim.GetBool("animaLateral1"));
        serpiente.moverSerpiente2();
        Assert.Equal("0100", Shown(stages));
        serpiente.moverSerpiente3();
        Assert.Equal("0010", Shown(stages));
        serpiente.quitarSerpiente3();
        Assert.Equal("0000", Shown(stages));
        // Whatever moverSerpiente3 shows here, the check after moverSerpiente4 expects only the
        // fourth stage active.
        serpiente.moverSerpiente3();
        serpiente.moverSerpiente4();
        Assert.Equal("0001", Shown(stages));
    }

    [Fact]
    public void SharkEventsShowTheFishAndStepTheStages()
    {
        GameObject[] stages = Stages(5, false);
        animacionTiburon tiburon = new GameObject("Tiburon").AddComponent<animacionTiburon>();
        (tiburon.animacion0, tiburon.animacion1, tiburon.animacion2, tiburon.animacion3, tiburon.animacion4) = (stages[0], stages[1], stages[2], stages[3], stages[4]);
        // mostrarPeces together with moverTiburon1 must leave stages 0 and 1 active, and stage 0
        // stays active through every later step.
        tiburon.mostrarPeces();
        tiburon.moverTiburon1();
        Assert.Equal("11000", Shown(stages));
        tiburon.quitarTiburon1();
        Assert.Equal("10000", Shown(stages));
        tiburon.moverTiburon1();
        tiburon.moverTiburon2();
        Assert.Equal("10100", Shown(stages));
        tiburon.moverTiburon3();
        Assert.Equal("10010", Shown(stages));
        // moverTiburon4 is expected to add the fifth stage without hiding the fourth;
        // quitarTiburon3 then hides only the fourth.
        tiburon.moverTiburon4();
        Assert.Equal("10011", Shown(stages));
        tiburon.quitarTiburon3();
        Assert.Equal("10001", Shown(stages));
    }
}

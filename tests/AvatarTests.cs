/*
 * Puts both ankle scripts on an avatar turned 45° about y and runs frames, checking that each
 * ankle eases to a fixed target rotation that does not include the avatar's turn.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The ankle scripts, on the turned avatar beside the ankles, easing each ankle over frames.
/// </summary>
public class AvatarTests : SceneTest
{
    [Fact]
    public void EachAnkleEasesTowardsItsTarget()
    {
        GameObject avatar = new GameObject("avatar");
        avatar.transform.rotation = Quaternion.Euler(0, 45, 0);
        GameObject right = new GameObject("tobilloDerecho");
        avatar.AddComponent<PieDerRotacion>().tobilloDerecho = right;
        GameObject left = new GameObject("tobilloIzkierdo");
        avatar.AddComponent<PieIzkRotacion>().tobilloIzkierdo = left;

        // After one 0.1 s frame each ankle is expected halfway from identity to its target, the
        // Slerp at t = 0.5.
        FrameLoop.RunFrame(0.1f);
        AssertRotation(Quaternion.Slerp(Quaternion.identity, Quaternion.Euler(180, -90, -90), 0.5f), right.transform.rotation);
        AssertRotation(Quaternion.Slerp(Quaternion.identity, Quaternion.Euler(0, 90, -90), 0.5f), left.transform.rotation);
        // Thirty more frames of 0.1 s must bring each ankle onto its target.
        for (int frame = 0; frame < 30; frame++)
        {
            FrameLoop.RunFrame(0.1f);
        }
        AssertRotation(Quaternion.Euler(180, -90, -90), right.transform.rotation);
        AssertRotation(Quaternion.Euler(0, 90, -90), left.transform.rotation);
    }
}

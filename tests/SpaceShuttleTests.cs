/*
 * Drives SpaceShuttle through Host with chosen Inspector flags, then checks where its parts end
 * up. Torque must be zero after 60 frames and set after 61. After 600 frames the rudders, speed
 * brake and body flap must sit at fixed angles. A single frame must move each part by a fixed rate
 * times deltaTime of the way to its target.
 */
using UnityEngine;
using Xunit;
using N = System.Numerics;

public class SpaceShuttleTests {
    static void At(Transform part, float x, float y, float z) {
        // Compares the four quaternion components directly, so the part passes only within a
        // Euclidean distance of 1e-4. On failure, the message shows the actual rotation.
        var gap = Quaternion.Euler(x, y, z).value - part.localRotation.value;
        Assert.True(gap.Length() < 1e-4f, part.localRotation.ToString());
    }

    static SpaceShuttle Run(int frames, params string[] flags) {
        var shuttle = Host.Build(flags);
        Host.Run(shuttle, frames);
        return shuttle;
    }

    [Fact]
    public void SpinComesOneSecondAfterSpawn() {
        // Host resumes Start at frame 60, after a one-second wait at 60 fps. A 60-frame run covers
        // frames 0 to 59 and never reaches that step, while a 61-frame run does.
        Assert.Equal(N.Vector3.Zero, Run(60).GetComponent<Rigidbody>().torque);
        Assert.Equal(new N.Vector3(0, 1000, -100), Run(61).GetComponent<Rigidbody>().torque);
    }

    [Theory]
    [InlineData(0, 0, 0)]
    [InlineData(0, 0, 0, "rudderLeft", "rudderRight")]
    [InlineData(27, 0, 0, "rudderLeft")]
    [InlineData(-27, 0, 0, "rudderRight")]
    [InlineData(0, 49.3f, -49.3f, "rudderSpeadBreak")]
    [InlineData(0, 49.3f, -25, "rudderSpeadBreak", "rudderLeft")]
    [InlineData(0, 25, -49.3f, "rudderSpeadBreak", "rudderRight")]
    public void RudderAndSpeedBrake(float main, float up, float down, params string[] flags) {
        // 600 frames are ten seconds, which is long enough for every part to settle within the
        // 1e-4 tolerance.
        var shuttle = Run(600, flags);
        At(shuttle.mainRudder, 0, main, 0);
        // Even-indexed rudders must reach the up angle and odd-indexed ones the down angle.
        for (int i = 0; i < 4; i++) At(shuttle.rudder[i].transform, 0, i % 2 == 0 ? up : down, 0);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(0, "bodyFlapUp", "bodyFlapDown")]
    [InlineData(-11.7f, "bodyFlapUp")]
    [InlineData(22.5f, "bodyFlapDown")]
    public void BodyFlap(float x, params string[] flags) {
        At(Run(600, flags).bodyFlap, x, 0, 0);
    }

    // On a frame so slow that deltaTime × rate passes 1, each part snaps to its target.
    [Fact]
    public void BayDoorsSnapOnASlowFrame() {
        var shuttle = Host.Build("bayDoor2_Open");
        // Update is called directly, without Start. Time.deltaTime is static, and Host.Run sets it
        // back to 1/60 for later runs.
        Time.deltaTime = 10;
        shuttle.Update();
        At(shuttle.bayDoors[0], -1.188232f, 0, 0);
        At(shuttle.bayDoors[1], -1.188232f, 0, -170);
    }

    [Fact]
    public void OneFrameMovesRateTimesDeltaTimeOfTheWay() {
        var turn = Run(1, "rudderLeft", "bodyFlapDown");
        // With deltaTime 1/60 and rate 2, the first frame slerps 2/60 of the way from zero to 27°.
        // About one axis, that is 0.9°.
        At(turn.mainRudder, 0, 27f * 2 / 60, 0);
        At(turn.bodyFlap, 22.5f / 60, 0, 0);
        var brake = Run(1, "rudderSpeadBreak", "rudderLeft");
        At(brake.rudder[0].transform, 0, 49.3f * 2 / 60, 0);
        // The same rule applied to rudder[3]: rate 1.5 toward -25° gives -0.625° after one frame.
        At(brake.rudder[3].transform, 0, -25f * 1.5f / 60, 0);
    }
}

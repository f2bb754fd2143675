/*
 * xUnit tests that each build a fresh Scene, hold keys through Play, and then check positions,
 * velocities, animator flags and the ConstantForce2D switch of the named script objects.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void JumpMovesRightWithRAndLeftWithL()
    {
        var scene = new Scene();
        var jump = scene.objects["Jump"].transform;
        scene.Play(50, KeyCode.R);
        // Floats are compared after rounding to three decimals. After 50 frames of 0.02 s (one
        // second) with R held, the expected x of 10 means 10 units a second. The following 25
        // frames (0.5 s) with L held bring it back by 5, because positions carry over between Play
        // calls.
        Assert.Equal(10, jump.position.x, 3);
        scene.Play(25, KeyCode.L);
        Assert.Equal(5, jump.position.x, 3);
    }

    [Theory]
    [InlineData("Ground", KeyCode.U, 10)]
    [InlineData("Wall", KeyCode.U, 0)]
    [InlineData("Ground", KeyCode.R, 0)]
    public void JumpPushesUpOnlyOnGroundWithUHeld(string tag, KeyCode key, float velocity)
    {
        var scene = new Scene();
        // With the tag "Wall" the collision reports a non-ground object, and the expected upward
        // velocity then stays 0 even with U held.
        scene.ground.tag = tag;
        scene.Play(50, key);
        Assert.Equal(velocity, scene.objects["Jump"].GetComponent<Rigidbody2D>().velocity.y, 3);
    }

    [Theory]
    [InlineData("Left", KeyCode.LeftArrow, "L")]
    [InlineData("Right", KeyCode.RightArrow, "R")]
    [InlineData("Up", KeyCode.UpArrow, "U")]
    public void ArrowSetsFlagAndSwitchesForceOnForGood(string name, KeyCode key, string flag)
    {
        var scene = new Scene();
        var animator = scene.objects[name].GetComponent<Animator>();
        // GetComponent on the animator goes through its GameObject, so it finds the sibling
        // ConstantForce2D.
        var force = animator.GetComponent<ConstantForce2D>();
        Assert.False(force.enabled);
        scene.Play(1, key);
        Assert.True(animator.GetBool(flag));
        Assert.True(force.enabled);
        scene.Play(1);
        // The second Play holds no keys, so the flag is expected to clear while the force stays
        // on.
        Assert.False(animator.GetBool(flag));
        Assert.True(force.enabled);
    }

    [Theory]
    [InlineData(-1.5f, KeyCode.LeftArrow)]
    [InlineData(1.5f, KeyCode.RightArrow)]
    [InlineData(0f, KeyCode.LeftArrow, KeyCode.RightArrow)]
    public void HWalk1WalksOneAndAHalfUnitsASecond(float x, params KeyCode[] keys)
    {
        var scene = new Scene();
        scene.Play(50, keys);
        Assert.Equal(x, scene.objects["hWalk1"].transform.position.x, 3);
    }

    [Fact]
    public void Ewalk1ChangesNothing()
    {
        var scene = new Scene();
        // All six keys are held at once, and the position is compared exactly, with no precision
        // given.
        scene.Play(50, System.Enum.GetValues<KeyCode>());
        var ewalk = scene.objects["Ewalk1"];
        Assert.Equal(0, ewalk.transform.position.x);
        Assert.True(ewalk.GetComponent<ConstantForce2D>().enabled);
    }
}

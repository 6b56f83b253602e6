/*
 * Steps a CameraShakeAddOn one frame per Frame call, which sets the static pressed key, runs
 * LateUpdate and returns the camera rotation. The tests cover a shake started by the O key, one
 * started by ShakeCamera, and the pose a short decay ends on.
 */
using UnityEngine;
using Xunit;

public class CameraShakeAddOnTests
{
    private static readonly Quaternion Identity = new(0, 0, 0, 1);

    private static Quaternion Frame(CameraShakeAddOn camera, KeyCode? key = null)
    {
        Input.KeyDown = key;
        camera.LateUpdate();
        return camera.transform.rotation;
    }

    [Fact]
    public void OKeyShakesAroundFollowRotationAtPress()
    {
        var follow = new GameObject { transform = { rotation = new(0, 0, 0, -1) } };
        var camera = new CameraShakeAddOn { Follow = follow };
        Assert.Equal(Identity, Frame(camera));
        Frame(camera, KeyCode.O);
        follow.transform.rotation = Identity;
        var r = Frame(camera);
        Assert.NotEqual(0, r.x);
        // The shake centres on (0,0,0,-1), the Follow rotation when O was pressed, not the
        // Identity set afterwards.
        Assert.All(new[] { r.x, r.y, r.z, r.w + 1 }, c => Assert.InRange(c, -0.004f, 0.004f));
    }

    [Fact]
    public void RequestShakesOnceAndRestartsAtFullStrength()
    {
        var camera = new CameraShakeAddOn { Follow = new GameObject(), ShakeCamera = true };
        Frame(camera);
        // A second request after one frame restarts the count: 19 more shaken frames follow, then
        // Identity.
        camera.ShakeCamera = true;
        for (int i = 1; i < 20; i++)
        {
            Assert.NotEqual(Identity, Frame(camera));
        }
        Assert.Equal(Identity, Frame(camera));
    }

    [Fact]
    public void DecayEndsOnFollow()
    {
        var follow = new GameObject();
        var camera = new CameraShakeAddOn { Follow = follow, Intensity = 0.5f, DecayTime = 0.25f, ShakeCamera = true };
        Assert.NotEqual(Identity, Frame(camera));
        follow.transform.position = new(1, 2, 3);
        follow.transform.rotation = new(1, 0, 0, 0);
        // A DecayTime of 0.25 ends the shake by the second frame, leaving the camera on the
        // Follow's pose.
        Assert.Equal(follow.transform.rotation, Frame(camera));
        Assert.Equal(follow.transform.position, camera.transform.position);
        var still = new CameraShakeAddOn { Follow = follow, Intensity = 0, ShakeCamera = true };
        Assert.Equal(Identity, Frame(still));
    }
}

/*
 * Drives the stub Player frame by frame with key strings and checks the car's motion, its
 * righting, the remote car's disabled camera and the cycle of camera views.
 */
using UnityEngine;
using Xunit;

public class CarTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test starts from freshly spawned
    /// cars.
    /// </summary>
    Player player = new();

    [Fact]
    public void DrivesTurnsAndRights()
    {
        var car = player.car.transform;
        // Leaving a wall keeps it grounded.
        Player.Send(player.car, "OnCollisionEnter", new Collision());
        Player.Send(player.car, "OnCollisionExit", new Collision());
        player.Frame("W D");
        player.Frame("W D");
        Assert.True(car.position.Z > 0 && car.forward.X > 0);
        player.Frame("R");
        Assert.Equal(Quaternion.Identity, car.rotation);
        Assert.Equal(1, car.position.Y);
        Assert.Equal(Vector3.Zero, player.car.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void RemoteTurnsCameraOffAndStays()
    {
        // Each Frame also updates the remote car, whose camera must be off and which must not move
        // under W.
        player.Frame("W");
        player.Frame("W");
        Assert.False(player.remote.cam.enabled);
        Assert.Equal(Vector3.Zero, player.remote.transform.position);
    }

    [Fact]
    public void CamSwitchCyclesViews()
    {
        var camera = player.car.cam.transform;
        player.Frame("C");
        Assert.Equal(new Vector3(0, 1.3f, 0.1f), camera.position);
        player.Frame("C");
        Assert.Equal(new Vector3(0, 4, -5), camera.position);
        for (var i = 0; i < 360; i++)
        {
            player.Frame("D");
        }
        Assert.True(Vector3.Distance(new Vector3(0, 4, 5), camera.position) < 1e-3);
    }
}

// Stands in for the Unity player: runs the cars a frame a line.
using System.Reflection;
using UnityEngine;

/// <summary>
/// Spawns a local and a remote car with cameras, starts them by reflection, then for each input
/// line moves each car by its velocity and calls Update.
/// </summary>
public class Player
{
    public CarMovement car = Spawn(true), remote = Spawn(false);

    static CarMovement Spawn(bool local)
    {
        var car = new CarMovement { isLocalPlayer = local, cam = new Camera() };
        new GameObject(car, new Rigidbody());
        var view = new CamController { Car = car.gameObject };
        new GameObject(car.cam, view);
        Send(car, "Start");
        Send(view, "Start");
        Send(car, "OnCollisionEnter", new Collision());
        return car;
    }

    public static void Send(object script, string message, params object[] args) =>
        script.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, args);

    public void Frame(string keys)
    {
        Input.keys = keys.Split(' ');
        foreach (var c in new[] { car, remote })
        {
            c.transform.position += c.GetComponent<Rigidbody>().velocity * Time.deltaTime;
            Send(c, "Update");
            Send(c.cam.GetComponent<CamController>(), "Update");
        }
    }

    static void Main()
    {
        var player = new Player();
        for (string keys; (keys = Console.ReadLine()) != null;)
        {
            player.Frame(keys);
            Console.WriteLine($"car {player.car.transform.position} camera {player.car.cam.transform.position} remote camera {player.remote.cam.enabled}");
        }
    }
}

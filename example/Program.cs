// Does the engine's part: builds the car and plays a frame per argument.
using UnityEngine;

public class Program
{
    public static void Main(string[] args)
    {
        // isLocalPlayer is false only when an argument equals "remote", and that argument is still
        // played as a frame. GetComponent finds the Rigidbody through components.
        var car = new CarMovement { cam = new Camera(), isLocalPlayer = !args.Contains("remote"), components = { new Rigidbody() } };
        var view = new CamController();
        car.SendMessage("Start");
        view.SendMessage("Start");
        foreach (string arg in args)
        {
            Input.SetKeys(arg.Split(' '));
            // Arguments containing "air" send OnTriggerExit and all others send OnTriggerStay,
            // always before Update in the same frame.
            car.SendMessage(arg.Contains("air") ? "OnTriggerExit" : "OnTriggerStay", new Collider());
            car.SendMessage("Update");
            view.SendMessage("Update");
            Console.WriteLine($"velocity {car.GetComponent<Rigidbody>().velocity} forward {car.transform.forward} position {car.transform.position} camera {view.transform.localPosition} {car.cam.enabled}");
        }
    }
}

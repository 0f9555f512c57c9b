using System;
using System.Collections;
using UnityEngine;

var shuttle = Host.Build(args);
Host.Run(shuttle, 300);
Console.WriteLine($"torque {shuttle.GetComponent<Rigidbody>().torque}");
Console.WriteLine($"mainRudder {shuttle.mainRudder.localRotation}\nbodyFlap {shuttle.bodyFlap.localRotation}");
for (int i = 0; i < 4; i++) Console.WriteLine($"rudder[{i}] {shuttle.rudder[i].transform.localRotation}");
for (int i = 0; i < 2; i++) Console.WriteLine($"bayDoors[{i}] {shuttle.bayDoors[i].localRotation}");

// The engine's part: the ship, its parts and the flags as the Inspector sets them, then the frames.
public static class Host {
    public static SpaceShuttle Build(params string[] flags) {
        var ship = new GameObject();
        ship.AddComponent<Rigidbody>();
        var shuttle = ship.AddComponent<SpaceShuttle>();
        shuttle.mainRudder = new GameObject().transform;
        shuttle.rudder = new[] { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
        shuttle.bodyFlap = new GameObject().transform;
        shuttle.bayDoors = new[] { new GameObject().transform, new GameObject().transform };
        foreach (var flag in flags) typeof(SpaceShuttle).GetField(flag).SetValue(shuttle, true);
        return shuttle;
    }

    // Start as a coroutine that waits out each WaitForSeconds, and Update once a frame at 60 fps.
    public static void Run(SpaceShuttle shuttle, int frames) {
        Time.deltaTime = 1f / 60;
        IEnumerator start = shuttle.Start();
        int resume = 0;
        for (int frame = 0; frame < frames; frame++) {
            if (frame == resume && start.MoveNext())
                resume += (int)MathF.Round(((WaitForSeconds)start.Current).seconds * 60);
            shuttle.Update();
        }
    }
}

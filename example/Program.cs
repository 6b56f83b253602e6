// Plays the Unity engine's part: each line of input is one frame, an o on it presses O.
using System;
using UnityEngine;

var camera = new CameraShakeAddOn { Follow = new GameObject() };
string line;
while ((line = Console.ReadLine()) != null)
{
    Input.KeyDown = line.ToUpper().Contains('O') ? KeyCode.O : null;
    camera.LateUpdate();
    var r = camera.transform.rotation;
    Console.WriteLine($"{r.x} {r.y} {r.z} {r.w}");
}

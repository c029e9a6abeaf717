// The start: the game in a console. Each input line presses a button (see README.md); Application.Quit
// or the end of input ends it.
using System;
using UnityEngine;

var scene = new Scene();
var running = true;
// Quit only raises quitting; this handler is what ends the loop.
Application.quitting += () => running = false;
Console.WriteLine(scene.Screen());
string line;
while (running && (line = Console.ReadLine()) != null)
{
    try
    {
        scene.Click(line);
    }
    catch (Exception e)
    {
        // GetBaseException unwraps the TargetInvocationException that reflection adds.
        Console.WriteLine("Can't press " + line + ": " + e.GetBaseException().Message);
    }
    Console.WriteLine(scene.Screen());
}

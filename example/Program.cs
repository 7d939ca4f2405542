// The start: loads the scene, then reads one command a line (a button's name, "type WORD", "hold S",
// "wait S") and prints the screen after each.
using System;

Scene scene = new Scene();
Console.Write(scene.Screen());
for (string command = Console.ReadLine(); command != null; command = Console.ReadLine())
{
    Console.WriteLine("> " + command);
    scene.Run(command);
    Console.Write(scene.Screen());
}

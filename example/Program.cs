// The start: plays the host's part for the game's scripts on the engine stand-in. It builds the scene,
// turns each command on standard input into the device's input, steps frames and prints what changed.
using System;
using UnityEngine;

var scene = Scene.Build();
Engine.Frame();
var before = scene.State();
void Print() { foreach (var (key, value) in before) Console.WriteLine($"  {key}: {value}"); }
Console.WriteLine("The menu as it stands:");
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	Console.WriteLine("> " + line);
	if ((words[0] == "tap" || words[0] == "hit") && (words.Length < 2 || GameObject.Find(words[1]) == null))
	{
		Console.WriteLine("  no active object of that name");
		continue;
	}
	switch (words[0])
	{
		case "tap": scene.Tap(words[1]); break;
		case "hit": scene.Hit(words[1]); break;
		case "back": scene.Back(); break;
		case "frames" when words.Length > 1 && int.TryParse(words[1], out var n): Engine.Frames(n); break;
		case "show":
			Print();
			continue;
		default:
			Console.WriteLine("  commands: tap NAME, back, hit NAME, frames N, show");
			continue;
	}
	var after = scene.State();
	var changed = false;
	foreach (var (key, value) in after)
		if (!before.TryGetValue(key, out var old) || old != value)
		{
			Console.WriteLine($"  {key}: {old} -> {value}");
			changed = true;
		}
	if (!changed) Console.WriteLine("  nothing changed");
	before = after;
}

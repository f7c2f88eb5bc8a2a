using System;
using UnityEngine;

// Starts the game at scene 0 (or the scene named), then reads one command a line, as a player would act.
Host.Open(args.Length > 0 ? args[0] : "0");
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
	if (Console.IsInputRedirected)
		Console.WriteLine("> " + line);
	try
	{
		Host.Do(line);
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + (e.InnerException ?? e).Message);
	}
}

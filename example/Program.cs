// The start command: builds the scene and runs frames from standard input, one line at a time:
// "N key key ..." holds those keys for N frames, then prints what the screen shows.
// The first argument, if any, is the data folder (co.dat); else the current folder.
using System;
using System.IO;
using UnityEngine;

string dataPath = args.Length > 0 ? Path.GetFullPath(args[0]) : Environment.CurrentDirectory;
Directory.CreateDirectory(dataPath);
var scene = GameScene.Build(dataPath);
string line;
while (!scene.quit && (line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	if (!int.TryParse(words[0], out int frames))
	{
		Console.WriteLine("expected: N key key ... (keys: up down left right a b start esc)");
		continue;
	}
	try
	{
		scene.Run(frames, words[1..]);
	}
	catch (ArgumentException e)
	{
		Console.WriteLine(e.Message);
		continue;
	}
	Console.Write(scene.Screen());
}
if (scene.quit) Console.WriteLine("quit");

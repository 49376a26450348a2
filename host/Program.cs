// The program: starts the game at its first scene and runs frames from the commands typed on stdin.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Engine.Output = Console.WriteLine;
		Scenes.Register();
		Engine.Load("TitleInitialize");
		Engine.Frame();
		Console.Write(Play.Screen());
		string line;
		while (!Engine.Quitted && (line = Console.ReadLine()) != null)
		{
			string error = Play.Run(line);
			if (error != null) Console.WriteLine(error);
			Console.Write(Play.Screen());
		}
		Engine.Quit();
	}
}

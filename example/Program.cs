using System;
using UnityEngine;

// Loads the Title scene, then plays one player action a line from standard input.
Scenes.Register();
Engine.Load("Title");
string line;
while ((line = Console.ReadLine()) != null)
{
	Player.Run(line);
}

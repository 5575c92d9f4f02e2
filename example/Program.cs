using System;
using UnityEngine;

// Plays the host's part: registers the five scenes, loads MainMenu and takes one command a line until the input ends or the game quits
Scenes.Register();
Console.Write(Game.Start());
string line;
while (!Engine.Ended && (line = Console.ReadLine()) != null)
    Console.Write(Game.Do(line));

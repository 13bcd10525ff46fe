using System;

// The scene must exist before any command reads the mouse or finds objects.
EditorScene.Load();
CommandReader.Run(Console.In, Console.Out);

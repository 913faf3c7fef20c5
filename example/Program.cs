using System;
using UnityEngine;

namespace BrireLor.Example
{
    /// <summary>
    /// The start: builds the scene and does the engine's part, a frame for each line of standard input.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var scene = Scene.Build();
            while (Console.ReadLine() != null)
            {
                Engine.RunFrame(0.1f);
                Console.WriteLine(scene.Hud.NotificationHUD.text);
            }
        }
    }
}

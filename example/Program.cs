// Runs the game in a console: registers the two scenes, loads "Intro" and runs frames in real time
// until Application.Quit or the end of the input. Each typed line is the name of a visible button,
// which it clicks, or "type TEXT", which fills the visible input field.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

Scenes.Register();
SceneManager.LoadScene("Intro");
var typed = new BlockingCollection<string>();
_ = Task.Run(() => {
    string typedLine;
    while ((typedLine = Console.ReadLine()) != null) {
        typed.Add(typedLine);
    }
    typed.CompleteAdding();
});
var clock = Stopwatch.StartNew();
double last = 0;
string shown = "";
while (!Engine.QuitAsked && !typed.IsCompleted) {
    if (typed.TryTake(out string line, 20)) {
        bool typing = line.StartsWith("type ");
        if (typing ? Scenes.Type(line.Substring(5)) : Scenes.Click(line)) {
            Console.WriteLine(shown = Scenes.Screen());
        } else {
            Console.WriteLine(typing ? "No input field on the screen" : $"No button \"{line}\" on the screen");
        }
    }
    double now = clock.Elapsed.TotalSeconds;
    Engine.RunFrame((float)(now - last));
    last = now;
    string screen = Scenes.Screen();
    if (screen != shown) {
        Console.WriteLine(shown = screen);
    }
}

// The host's part for the first level: it presses the menu's start, builds the scene "Game" as
// its scene would hold it, clicks the pieces whose numbers it is given, one click a frame, and
// runs frames until the level is won or lost.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

const float frame = 0.1f;
var time = 0.0;

SceneManager.LoadScene("Menu");
new GameObject("Canvas").AddComponent<PerehodScense>().LoadGameScene();

var level = new GameObject("GameManager").AddComponent<NewBehaviourScript>();
level.GameOverPanel = Panel("GameOverPanel");
level.WinPanel = Panel("WinPanel");
level.Kinnn = Panel("Kinnn");
level.Timm1 = new GameObject("Timm1").AddComponent<Text>();
level.Timm1.text = "11";
var pieces = Enumerable.Range(1, 12).Select(number =>
{
    var piece = new GameObject("Piece" + number);
    piece.AddComponent<Now>();
    piece.AddComponent<BoxCollider2D>();
    typeof(NewBehaviourScript).GetField("Piece" + number).SetValue(level, piece);
    return piece;
}).ToArray();
var panels = new[] { level.WinPanel, level.Kinnn, level.GameOverPanel };
var shown = panels.ToDictionary(panel => panel, panel => false);
var timer = level.Timm1.text;

Step();
foreach (var number in args)
{
    Engine.Click(pieces[int.Parse(number) - 1]);
    Step();
}
while (!level.WinPanel.activeSelf && !level.GameOverPanel.activeSelf)
    Step();
if (level.WinPanel.activeSelf)
{
    while (!level.Kinnn.activeSelf)
        Step();
    level.GoToGame1();
}
else
{
    level.GoToMenu();
}

void Step()
{
    Engine.Frame(frame);
    time += frame;
    if (level.Timm1.text != timer)
        Console.WriteLine($"{time:0.0} s: timer {timer = level.Timm1.text}");
    foreach (var panel in panels.Where(panel => panel.activeSelf && !shown[panel]))
    {
        shown[panel] = true;
        Console.WriteLine($"{time:0.0} s: {panel.name} shows");
    }
}

static GameObject Panel(string name)
{
    var panel = new GameObject(name);
    panel.SetActive(false);
    return panel;
}

// Does the engine's part for one level: sets the saved preferences given as Key=Value, builds the
// level's scene, starts GameManager as the engine would, sends it the other arguments as messages
// and prints what came of it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

foreach (var pair in args.Where(a => a.Contains('=')).Select(a => a.Split('=')))
    PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));

var hud = new GameObject("HudMenu") { tag = "HudMenu" };
var tractor = new GameObject("Tractor") { tag = "Player" };
var camera = new GameObject("Camera").AddComponent<RCC_Camera>();
var manager = new GameObject("GameManager");
manager.AddComponent<GameManager>();
manager.SendMessage("Awake");
manager.SendMessage("Start");
foreach (var message in args.Where(a => !a.Contains('=')))
    manager.SendMessage(message);

Console.WriteLine($"Sound volume: {AudioListener.volume}");
Console.WriteLine($"Camera follows: {camera.car?.name}");
Console.WriteLine($"Ad load requests: {AdsManager.loadRequests}");
Console.WriteLine($"HUD active: {hud.activeSelf}");
Console.WriteLine($"Tractor at {tractor.transform.position} turned {tractor.transform.eulerAngles}");
Console.WriteLine("Scene: " + string.Join(", ", SceneManager.GetActiveScene().GetRootGameObjects().Select(o => o.name)));

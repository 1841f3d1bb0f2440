using System;
using System.Linq;
using UnityEngine;

// The start: builds the home screen as its scene holds it, runs two seconds of game time and
// prints what the screen then shows.
HomeScene home = HomeScene.Build();
Host.Run(2f);
MainPanel main = home.Main;
Data data = home.Data;
Console.WriteLine($"Coins: {main.CoinCount.text}  Diamonds: {main.DiamongCount.text}");
for (int i = 0; i < 5; i++)
    Console.WriteLine($"Building {i}: level {data.Levels[i]}, cost {data.CostTxt[i].text}" + (data.Duigou[i].activeSelf ? ", done (check mark)" : ""));
int waiting = new[] { main.BoxOpen, main.BoxWait1, main.BoxWait2, main.BoxWait3 }.Count(b => b.activeSelf);
Console.WriteLine($"Boxes waiting: {waiting} (BoxCount {PlayerPrefs.GetInt("BoxCount")})");
Console.WriteLine($"First panel shown: {home.First.gameObject.activeSelf}");

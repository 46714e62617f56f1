// Does the host's part that Unity plays in the game: sets the screen size, runs Setting.Init and
// prints what it set up. Player values persist in playerprefs.json in the working folder.
using System;
using UnityEngine;

Screen.width = args.Length > 0 ? int.Parse(args[0]) : 1280;
Screen.height = args.Length > 1 ? int.Parse(args[1]) : 720;

Setting.Init();

Console.WriteLine("Launch: " + PlayerPrefs.GetInt("Run", 0));
Console.WriteLine("Player: " + Setting.playerName);
Console.WriteLine("Sale: " + Setting.currentSalePackage + " until " + Setting.salePackageEndTime);
for (int i = 0; i < 5; i++)
    Console.WriteLine("Mission " + (i + 1) + ": " + Setting.GetMissionText(i));
Console.WriteLine("Items: " + Setting.GetItemsAvl());

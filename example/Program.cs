// Plays Level 1 the way Unity would run its scene: the scene's objects, frames through the engine
// stand-in's loop, and the physics' part of moving the bus onto a trigger. Every value printed is
// read from the objects, PlayerPrefs and the ad stand-ins.
using System;
using UnityEngine;

Host.BuildOrder = LevelScene.BuildOrder;
Host.RunningScene = "Level 1";
PlayerPrefs.SetInt("LevelNumber", 1);
PlayerPrefs.SetInt("selectBus", 3);
var level = new LevelScene();

Play(0.1f, "first frame: start countdown");
Play(5, "after the 5-second countdown");
Enter(level.DropStop, "bus entered the drop stop");
Play(12, "12 seconds of passengers walking");
Enter(level.Finish, "bus entered the finish");
level.LevelCompletedPanel.GetComponent<LevelCompletedScript>().OnNextClicked();
Print("Next pressed on the level completed screen");

void Play(float seconds, string step)
{
    LevelScene.Run(seconds);
    Print(step);
}

void Enter(GameObject trigger, string step)
{
    level.Enter(trigger, level.Bus);
    Print(step);
}

void Print(string step)
{
    var ads = admob.Admob.Instance();
    Console.WriteLine($"{step}:");
    Console.WriteLine($"  bus: {level.Bus.GetComponent<MeshRenderer>().material.name}, {level.Bus.GetComponent<Rigidbody>().constraints}; " +
        $"camera on: {level.CameraOn}; {level.TimerText.GetComponent<UnityEngine.UI.Text>().text}");
    Console.WriteLine($"  dropped passengers: {(level.NewMale.activeSelf ? "shown" : "hidden")}, " +
        $"walking {DropPassengersCubeScript.startWalking}; completed panel: {(level.LevelCompletedPanel.activeSelf ? "shown" : "hidden")}; " +
        $"UnlockLevel2: {PlayerPrefs.GetInt("UnlockLevel2")}");
    Console.WriteLine($"  banners up: {string.Join(", ", ads.nativeBanners)}; interstitials shown: admob {ads.interstitialsShown}, " +
        $"Heyzap {Heyzap.HZInterstitialAd.shown}; next scene: {Host.SceneAsked ?? "none"}");
}

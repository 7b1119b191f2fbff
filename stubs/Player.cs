// The start: a plain stand-in for the Unity player. It builds the scene, calls the script's Start once
// and its Update each frame, presses a shown button when `start` or `reset` is typed, and prints the screen.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wires the timer's UI by hand, writing its private button fields through reflection before
/// calling the non-public Start, then feeds each Update the real seconds elapsed between loop
/// passes, about 0.1 s with the sleep.
/// </summary>
public class Player {
	public readonly CrotaTimer Timer = new CrotaTimer();
	public readonly Button StartButton = new Button();
	public readonly Button ResetButton = new Button();

	public Player()
	{
		Timer.label = new Text();
		Timer.message = new Text();
		Timer.ogre = new Text();
		Timer.rend = new Image();
		ResetButton.gameObject.SetActive(false);
		typeof(CrotaTimer).GetField("StartButton", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Timer, StartButton);
		typeof(CrotaTimer).GetField("ResetButton", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Timer, ResetButton);
		Call("Start");
	}

	public string Screen => $"{Timer.label.text} | {Timer.rend.fillAmount * 100:0}% | {Timer.message.text} | {Timer.ogre.text} | "
		+ (StartButton.gameObject.activeSelf ? "[start]" : "[reset]");

	public void Press(Button button)
	{
		if (button.gameObject.activeSelf)
			button.onClick.Invoke();
	}

	public void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Call("Update");
	}

	private void Call(string method)
	{
		typeof(CrotaTimer).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Timer, null);
	}

	static void Main()
	{
		var player = new Player();
		var clock = Stopwatch.StartNew();
		var line = Task.Run(Console.ReadLine);
		string shown = null;
		while (!line.IsCompleted || line.Result != null)
		{
			if (line.IsCompleted)
			{
				if (line.Result == "start")
					player.Press(player.StartButton);
				else if (line.Result == "reset")
					player.Press(player.ResetButton);
				line = Task.Run(Console.ReadLine);
			}
			player.Frame((float)clock.Elapsed.TotalSeconds);
			clock.Restart();
			var screen = player.Screen;
			if (screen != shown)
				Console.WriteLine(shown = screen);
			Thread.Sleep(100);
		}
	}
}

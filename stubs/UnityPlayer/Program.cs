// Stands in for the Unity player's start: sets the data folder and server address, loads MainScene and runs frames.
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        string endpoint = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("BELBEREN_ENDPOINT") ?? "http://127.0.0.1:8765/";
        int frames = args.Length > 1 ? int.Parse(args[1]) : 2000;
        // The engine reads its data folder from BELBEREN_DATA on first use.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("BELBEREN_DATA")))
            Environment.SetEnvironmentVariable("BELBEREN_DATA", Path.Combine(Path.GetTempPath(), "belberen-data"));
        ProjectConfig.apiEndPoint = endpoint;
        Console.WriteLine("server " + endpoint + ", data " + Application.persistentDataPath);

        GameScenes.Register();
        Engine.SceneLoaded += name => Console.WriteLine("[scene] " + name);
        SceneManager.LoadScene("MainScene");

        string status = null;
        for (int i = 0; i < frames && !Engine.QuitRequested; i++)
        {
            Engine.Frame();
            var main = UnityEngine.Object.FindObjectOfType<MainViewController>();
            string text = main != null && main.loadingScreenController != null ? main.loadingScreenController.statusLabel.text : status;
            if (text != status) Console.WriteLine("[status] " + (status = text));
            // Server replies arrive on other threads; give them real time between frames.
            Thread.Sleep(5);
        }
        return 0;
    }
}

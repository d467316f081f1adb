// Stands in for the Unity player and the scene.
using System.Reflection;
using TMPro;
using Unity.Netcode;
using Unity.Netcode.Transports.UTP;
using UnityEngine;

var prefabs = new GameObject("SpawnPrefabs", typeof(SpawnPrefabs)).GetComponent<SpawnPrefabs>();
prefabs.MessagePrefab = new GameObject("Message", typeof(TextMeshPro), typeof(NetworkObject)).transform;
Resources.assets["SpawnPrefabs"] = prefabs;
var player = new GameObject("Player", typeof(NetworkObject), typeof(Movments), typeof(ChatNetwork), typeof(OwnerNetworkAnimator));
player.GetComponent<Movments>().speed = 2;
GameObject.scene.Clear();

new GameObject("NetworkManager", typeof(NetworkManager), typeof(UnityTransport), typeof(ManagerServer));
NetworkManager.Singleton.PlayerPrefab = player;
var canvas = new GameObject("Canvas");
canvas.transform.parent = new GameObject("ChatNetwork").transform;
var input = new GameObject("InputField", typeof(TMP_InputField)).GetComponent<TMP_InputField>();
input.transform.parent = canvas.transform;
var ui = new GameObject("NetworkUI", typeof(TextMeshProUGUI), typeof(NetworkUi));
var label = ui.GetComponent<TextMeshProUGUI>();
var hidden = BindingFlags.NonPublic | BindingFlags.Instance;
typeof(NetworkUi).GetField("text", hidden).SetValue(ui.GetComponent<NetworkUi>(), label);

var started = new HashSet<MonoBehaviour>();
Frame();
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Split(' ');
    if (words[0] == "click")
    {
        Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
        Input.mouseDown = true;
    }
    else if (line != "")
    {
        input.isFocused = true;
        input.text = line;
        Frame();
        input.isFocused = false;
        Input.keyDown = KeyCode.Return;
    }
    for (int i = 0; i < 50; i++)
    {
        Frame();
        Input.mouseDown = false;
        Input.keyDown = null;
    }
    Console.WriteLine(label.text);
    foreach (var p in GameObject.scene.Where(g => g.GetComponent<Movments>()))
    {
        var bubble = p.transform.Find("Message(Clone)")?.GetComponent<TextMeshPro>();
        Console.WriteLine(p.name + " " + p.transform.position + (bubble ? " " + bubble.text : ""));
    }
}

void Frame()
{
    GameObject.scene.RemoveAll(g => g.destroyAt <= Time.time);
    foreach (var b in GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray())
    {
        foreach (var method in started.Add(b) ? new[] { "Start", "Update" } : new[] { "Update" })
        {
            // The flags find only non-public Start and Update methods, so public ones are skipped,
            // unlike Unity, which calls them at any access level.
            b.GetType().GetMethod(method, hidden)?.Invoke(b, null);
        }
    }
    // Time advances by a fixed 0.02 seconds per frame, whereas Unity measures the real time
    // between frames.
    Time.time += Time.deltaTime;
}

/*
 * Picks the network role at launch from command-line arguments. "-start-server" starts a dedicated
 * server, "-start-host" starts a host, and with neither flag the instance starts as a client. Each
 * branch logs the transport address and port it uses.
 */
using Unity.Netcode;
using Unity.Netcode.Transports.UTP;
using UnityEngine;

public class ManagerServer : NetworkBehaviour
{
    /// <summary>
    /// Cleared once a role starts, so only the first matching flag takes effect and the client
    /// fallback is skipped.
    /// </summary>
    private bool setStart = true;
    void Start()
    {
        string[] args = System.Environment.GetCommandLineArgs();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "-start-server" && setStart)
            {
                NetworkManager.Singleton.StartServer();
                setStart = false;
                Debug.Log("----------------------------Dentro come SERVER");
                Debug.Log("IPV4 : " + NetworkManager.Singleton.GetComponent<UnityTransport>().ConnectionData.Address);
                Debug.Log("PORT : " + NetworkManager.Singleton.GetComponent<UnityTransport>().ConnectionData.Port);
            }
            else if (args[i] == "-start-host" && setStart)
            {
                NetworkManager.Singleton.StartHost();
                setStart = false;
                Debug.Log("----------------------------Dentro come HOST");
                Debug.Log("IPV4 : " + NetworkManager.Singleton.GetComponent<UnityTransport>().ConnectionData.Address);
                Debug.Log("PORT : " + NetworkManager.Singleton.GetComponent<UnityTransport>().ConnectionData.Port);
            }
        }
        // Still true only when no flag matched, as with a plain launch without arguments.
        if (setStart==true)
        {
            NetworkManager.Singleton.StartClient();
            Debug.Log("----------------------------Dentro come CLIENT");
            Debug.Log("IPV4 : " + NetworkManager.Singleton.GetComponent<UnityTransport>().ConnectionData.Address);
            Debug.Log("PORT : " + NetworkManager.Singleton.GetComponent<UnityTransport>().ConnectionData.Port);
        }
    }
}

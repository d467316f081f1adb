/*
 * Lazily creates one shared instance from the Resources prefab "SpawnPrefabs" on first access, and
 * exposes the chat bubble prefab.
 */
using UnityEngine;

public class SpawnPrefabs : MonoBehaviour
{
    public Transform MessagePrefab;
    private static SpawnPrefabs _i;
    public static SpawnPrefabs i
    {
        get
        {
            if (_i == null)
            {
                _i = Instantiate(Resources.Load<SpawnPrefabs>("SpawnPrefabs"));
            }

            return _i;
        }
    }
}

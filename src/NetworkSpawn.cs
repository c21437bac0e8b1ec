/*
 * On load, picks a random spawn point and offsets it by up to ±0.2 in x and z at height 1.5. It
 * adds a random whole-degree yaw and network-instantiates the player prefab in group 1 so all
 * peers receive it.
 */
using UnityEngine;

public class NetworkSpawn : MonoBehaviour
{
    public Transform playerPrefab;
    public Transform[] spawnLocations;

    private Vector3 position;
    private Quaternion rotation;

    public void Awake()
    {
        // The integer overload excludes the upper bound, so every index is valid. An empty array
        // makes the next line throw.
        int spawnNo = Random.Range(0, spawnLocations.Length);
        position = new Vector3(
            Random.Range(spawnLocations[spawnNo].position.x - 0.2f, spawnLocations[spawnNo].position.x + 0.2f),
            1.5f,
            Random.Range(spawnLocations[spawnNo].position.z - 0.2f, spawnLocations[spawnNo].position.z + 0.2f));
        rotation = Quaternion.Euler(0, Random.Range(0, 360), 0);
        Network.Instantiate(playerPrefab, position, rotation, 1);
    }
}

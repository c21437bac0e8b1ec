/*
 * Start runs as a coroutine that lays numToSpawn random pieces in a row along x, 13 units apart,
 * at the fixed spawnPosZ. Each piece is turned by a random multiple of 90° and parented to this
 * object, one piece per frame.
 */
using System;
using UnityEngine;
using System.Collections;

public class SpawnMapParts : MonoBehaviour
{
    public GameObject[] partsToUse;
    public int numToSpawn = 10;
    private float spawnPosX = 0;
    public float spawnPosZ = 0;
    private Vector3 position;
    private Quaternion rotation;
    private int PieceNumber;
    private int spawned;
    private GameObject CurrentPiece;
    private Vector3 height;
    private int rot;

    public IEnumerator Start()
    {
        while (spawned < numToSpawn)
        {
            // The integer range 0–3 gives four equally likely turns: 0, 90, 180 or 270°.
            int turn = UnityEngine.Random.Range(0, 4);
            if (turn == 0) rot = 0;
            else if (turn == 1) rot = 90;
            else if (turn == 2) rot = 180;
            else rot = 270;

            position = new Vector3(spawnPosX, 0, spawnPosZ);
            rotation = Quaternion.Euler(0, rot, 0);
            PieceNumber = UnityEngine.Random.Range(0, partsToUse.Length);
            CurrentPiece = partsToUse[PieceNumber];
            height = new Vector3(position.x, 0, position.z);
            CurrentPiece = (GameObject)Instantiate(CurrentPiece, height, rotation);
            CurrentPiece.transform.parent = transform;
            spawned += 1;
            // Pieces sit at x = 0, 13, 26, and so on. With the default of 10 pieces, the last one
            // sits at x = 117.
            spawnPosX = spawnPosX + 13;
            // Yielding null spreads the instantiation over frames, one piece each frame.
            yield return null;
        }
    }
}

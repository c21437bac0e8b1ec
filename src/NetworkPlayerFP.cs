/*
 * Spawns prefabs from fp under the object while it moves, alternating between two entries chosen
 * by the character number.
 */
using UnityEngine;
using System;

[System.Serializable]
public class NetworkPlayerFP : MonoBehaviour
{
    public virtual void  Start()
    {
        characterNo = staticC.character;
        InvokeRepeating("fpRepeat", 0.5f, 0.4f);
    }

    /// <summary>
    /// Runs every 0.4 seconds. When the position has changed, it spawns fp[characterNo + RL] 1.01
    /// units lower, with RL alternating between 0 and 1; for characterNo 2 this gives fp[2], fp[3],
    /// fp[2].
    /// </summary>
    public virtual void  fpRepeat()
    {
        if (transform.position == thisPos)
        {
        }
        else
        {
            fpSpawnPos = transform.position;
            fpSpawnPos.y = fpSpawnPos.y - 1.01f;
            if (RL == 0)
            {
                RL = 1;
            }
            else
            {
                RL = 0;
            }
            fpStatus = characterNo + RL;
            Instantiate(fp[fpStatus], fpSpawnPos, transform.rotation);
        }
        thisPos = transform.position;
    }
    public NetworkPlayerFP()
    {
        RL = 1;
        fpTime = 0.6f;
    }
    public GameObject[] fp;
    private int fpStatus;
    private int RL;
    private Vector3 fpSpawnPos;
    private int characterNo;
    private float fpTime;
    private Vector3 thisPos;
    private Quaternion thisRot;
}

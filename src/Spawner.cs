/*
 * Every ten seconds, spawns a bubble at the spawn point, shifted vertically by a random amount
 * within the range's y value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public Transform spawnPos;
    [SerializeField]
    private Vector2 range;
    [SerializeField]
    private GameObject bubble;

    void Start()
    {
        StartCoroutine(Spawn());
    }

    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(10);
        Vector2 pos = spawnPos.position + new Vector3(0, Random.Range(-range.y, range.y));
        Instantiate(bubble, pos, Quaternion.identity);
        // Each run starts the next, so spawning repeats indefinitely.
        Repeat();
    }

    void Repeat()
    {
        StartCoroutine(Spawn());
    }
}

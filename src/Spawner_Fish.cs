/*
 * Every ten seconds, spawns two fish prefabs at the spawn point, each at its own random vertical
 * offset within the range's y value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner_Fish : MonoBehaviour
{
    public Transform spawnPos;
    [SerializeField]
    private Vector2 range;
    [SerializeField]
    private GameObject fish;
    [SerializeField]
    private GameObject fish1;

    void Start()
    {
        StartCoroutine(Spawn());
    }

    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(10);
        Vector2 pos = spawnPos.position + new Vector3(0, Random.Range(-range.y, range.y));
        // Separate random rolls let the two fish appear at different heights.
        Vector2 pos1 = spawnPos.position + new Vector3(0, Random.Range(-range.y, range.y));
        Instantiate(fish, pos, Quaternion.identity);
        Instantiate(fish1, pos1, Quaternion.identity);
        // Starts the next spawn cycle.
        Repeat();
    }

    void Repeat()
    {
        StartCoroutine(Spawn());
    }
}

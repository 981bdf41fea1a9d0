/*
 * Spawns enemy waves: Start runs one, and Update checks the saved "reload" flag each frame,
 * starting another wave when it is 1. Each wave places amountEnemies random prefabs at random
 * spawn points after random delays.
 */
using System.Collections;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
	public Transform[] spawnPoints;

	public GameObject[] enemyPrefabs;

	public int amountEnemies = 20;

	public int yieldTimeMin = 2;

	public int yieldTimeMax = 5;

	public int reload;

	public virtual void Start()
	{
		StartCoroutine(Spawn());
	}

	public virtual void Update()
	{
		reload = PlayerPrefs.GetInt("reload");
		if (reload == 1)
		{
			StartCoroutine(Spawn());
			// Clearing the flag means each set of it starts just one extra wave.
			PlayerPrefs.SetInt("reload", 0);
		}
	}

	public virtual IEnumerator Spawn()
	{
		for (int i = 0; i < amountEnemies; i++)
		{
			// Integer Random.Range excludes the maximum, so with defaults 2 and 5 each delay is 2,
			// 3 or 4 seconds.
			yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
			GameObject enemy = enemyPrefabs[Random.Range(0, enemyPrefabs.Length)];
			Transform point = spawnPoints[Random.Range(0, spawnPoints.Length)];
			Instantiate(enemy, point.position, point.rotation);
		}
	}
}

/*
 * Spawns waveSize enemies at spawnPoint every enemyIntervalTime seconds after startTime, giving
 * each the shared waypoints, a canvas health label and the base to report to; Update stops the
 * repeat once count reaches waveSize.
 */
using UnityEngine;

public class Spawn : MonoBehaviour
{
    public int waveSize;
    public GameObject enemyPrefab;
    public GameObject Hp;
    public GameObject canvas;
    public float enemyIntervalTime;
    public Transform spawnPoint;
    public float startTime;
    private int count;
    public Transform[] wayPoints;
    public GameObject baseHp;

    void Start()
    {
        InvokeRepeating("SpawnEnemy", startTime, enemyIntervalTime);
    }

    void Update()
    {
        if(count == waveSize)
        {
            CancelInvoke("SpawnEnemy");
        }
    }

    void SpawnEnemy()
    {
        count++;
        GameObject enemy = Instantiate(enemyPrefab, spawnPoint.position, Quaternion.identity);
        enemy.GetComponent<Enemy>().points = wayPoints;

        // The label and the enemy reference each other: Hp follows the enemy, and Enemy reads and
        // destroys the label.
        GameObject canvasHp = Instantiate(Hp, Vector3.zero, Quaternion.identity);
        canvasHp.transform.SetParent(canvas.transform);
        canvasHp.GetComponent<Hp>().enemy = enemy;
        enemy.GetComponent<Enemy>().hp = canvasHp;
        enemy.GetComponent<Enemy>().baseHp = baseHp;
    }
}

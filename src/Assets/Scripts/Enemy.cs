/*
 * Moves an enemy along its waypoints in order, advancing once within 0.2 units of each one, and
 * when its linked Hp label reaches zero it marks the enemy resolved on the base and destroys both.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float speed;
    public Transform[] points;
    private int indexPoint;
    public GameObject hp;
    public GameObject baseHp;

    void Update()
    {
        if(indexPoint < points.Length)
        {
            transform.position = Vector3.MoveTowards(transform.position, points[indexPoint].position, Time.deltaTime * speed);
            transform.LookAt(points[indexPoint].position);

            if(Vector3.Distance(transform.position, points[indexPoint].position) < 0.2f)
            {
                indexPoint++;
            }
        }
        if(hp.GetComponent<Hp>().current_hp <= 0)
        {
            // Counts toward the same total that BaseHp compares with allEnemies.
            baseHp.GetComponent<BaseHp>().countEnemies += 1;
            Destroy(gameObject);
            Destroy(hp);
        }
    }
}

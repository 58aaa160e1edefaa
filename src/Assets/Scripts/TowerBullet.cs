/*
 * Homes on its target each frame and, on touching exactly that target, applies the owning tower's
 * damage to the enemy's Hp label; it destroys itself once the target is gone.
 */
using UnityEngine;

public class TowerBullet : MonoBehaviour
{
    public float speed;
    public Transform target;
    public Tower tower;

    void Update()
    {
        if(target)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, Time.deltaTime * speed);
            transform.LookAt(target.position);
        }
        if(!target)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.transform == target)
        {
            target.GetComponent<Enemy>().hp.GetComponent<Hp>().Damage(tower.damage);
            Destroy(gameObject);
        }
    }
}

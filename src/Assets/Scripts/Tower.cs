/*
 * Turns toward the target that TowerTrigger sets and fires bullets; isShoot lets only one shot
 * coroutine run at a time, so each bullet leaves delay seconds after the previous shot starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tower : MonoBehaviour
{
    public Transform shootElement;
    public Transform LookAtObject;
    public int damage;
    public float delay;
    public GameObject bullet;
    public Transform target;
    public bool isShoot;

    void Update()
    {
        if(target)
        {
            LookAtObject.LookAt(target);
            if(!isShoot)
            {
                StartCoroutine(shoot());
            }
        }
    }

    IEnumerator shoot()
    {
        isShoot = true;
        yield return new WaitForSeconds(delay);
        GameObject tBullet = Instantiate(bullet, shootElement.position, Quaternion.identity);
        // Target is read after the wait, so the bullet homes on whichever target is current at
        // that moment.
        tBullet.GetComponent<TowerBullet>().target = target;
        tBullet.GetComponent<TowerBullet>().tower = this;
        isShoot = false;
    }
}

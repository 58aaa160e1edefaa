/*
 * Picks a tower target from enemies inside this trigger: the first one seen while unlocked gets
 * locked, and the lock clears when it leaves or is destroyed, letting the next enemy inside be
 * chosen.
 */
using UnityEngine;

public class TowerTrigger : MonoBehaviour
{
    public Tower tower;
    public bool enemyLock;
    public GameObject currentTarget;

    void Update()
    {
        if(!currentTarget)
        {
            enemyLock = false;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if(other.CompareTag("enemy") && enemyLock == false)
        {
            tower.target = other.gameObject.transform;
            currentTarget = other.gameObject;
            enemyLock = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("enemy") && other.gameObject == currentTarget)
        {
            enemyLock = false;
        }
    }
}

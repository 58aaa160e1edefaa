/*
 * Builds at most one tower per place on click when the score covers towerCost, deducting the cost
 * from Score and spawning Tower at this position plus offset.
 */
using UnityEngine;

public class TowerPlace : MonoBehaviour
{
    public bool isEmpty = true;
    public GameObject Tower;
    public GameObject currentTower;
    public Vector3 offset;
    public GameObject score;
    public int towerCost;

    void OnMouseDown()
    {
        if(isEmpty && score.GetComponent<Score>().score >= towerCost)
        {
            score.GetComponent<Score>().score -= towerCost;
            currentTower = Instantiate(Tower, transform.position + offset, Quaternion.identity);
            isEmpty = false;
        }
    }
}

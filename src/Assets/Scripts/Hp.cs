/*
 * Shows an enemy's health as a UI text label that follows the enemy's screen position each frame;
 * Damage lowers the value that Enemy polls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hp : MonoBehaviour
{
    public int current_hp = 30;
    public GameObject enemy;

    void Start()
    {
        current_hp = 30;
    }

    public void Damage(int damage_number)
    {
        current_hp -= damage_number;
    }
    void Update()
    {
        GetComponent<RectTransform>().position = Camera.main.WorldToScreenPoint(enemy.transform.position);
        GetComponent<Text>().text = current_hp.ToString();
    }
}

/*
 * Tracks base health and the round's outcome: enemies entering this trigger cost enemyDamage and
 * count as resolved, and Update loads FailRound at zero health or WinRound once resolved equals
 * allEnemies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BaseHp : MonoBehaviour
{
    public int hp = 100;
    public int enemyDamage;
    public Text hpText;    
    public int countEnemies;
    public int allEnemies;

    void Update()
    {
        // This check runs first and returns, so losing takes precedence over winning in the same
        // frame.
        if (hp <= 0)
        {
            SceneManager.LoadScene("FailRound");
            return;
        }
        if(countEnemies == allEnemies)
        {
            SceneManager.LoadScene("WinRound");
        }
        hpText.text = hp.ToString();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("enemy"))
        {
            hp -= enemyDamage;
            countEnemies += 1;
            Destroy(other.gameObject);
            Destroy(other.GetComponent<Enemy>().hp);
        }
    }
}

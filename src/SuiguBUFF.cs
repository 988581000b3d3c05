using UnityEngine;

public class SuiguBuff : MonoBehaviour
{
    public float timer;
    private void Start()
    {
        // Lowers defence by a flat 0.5 on arrival; the matching +0.5 runs when the timer
        // expires or when the unit becomes undead.
        gameObject.GetComponent<EnemyBUFF>().DEFAD -= 0.5f;
    }
    private void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0 || gameObject.GetComponent<Enemy>().isUndead)
        {
            gameObject.GetComponent<EnemyBUFF>().DEFAD += 0.5f;
            // Destroy(this) removes only this component, leaving the unit and its EnemyBUFF in
            // place.
            Destroy(this);
        }
    }

}

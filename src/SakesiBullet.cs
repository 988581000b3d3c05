/*
 * Flies straight in a fixed direction and damages the first opposing enemy it passes within 0.6
 * units, for 1.5 times the shooter's ATK as physical damage. It lives at most 5 s. After a hit it
 * hides its sprite and is destroyed 1 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SakesiBullet : MonoBehaviour
{
    public Enemy enemy;
    public Vector3 Dir;
    public float speed = 10f;
    public float atk;
    public float flyTime = 5f;
    public float timer;
    public float bulletTimer;
    public EnemyMove enemyMove;
    public bool isattack;
    public GameObject texture;
    public AudioSource audioSource;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        StartCoroutine(WaitDestroy(5));
        // ATK is captured once at spawn, so later changes to the shooter do not change this shot.
        // For example, 40 ATK deals 60.
        atk = enemy.currentATK;
        enemyMove = enemy.gameObject.GetComponent<EnemyMove>();
    }

    void Update()
    {
        // With no direction set, the shot travels along its own forward axis.
        if (Dir == Vector3.zero)
        {
            Dir = transform.forward;
        }
        transform.Translate(Dir.normalized * speed * Time.deltaTime, Space.World);
        // Candidates come from the shooter's EnemyMove target list. isattack limits the shot to
        // one hit, though it keeps moving until destroyed.
        foreach (var target in enemyMove.target)
        {
            if (Vector3.Distance(target.transform.position, gameObject.transform.position) < 0.6f)
            {
                if (target.GetComponent<Enemy>().isYinni || target.GetComponent<Enemy>().isUntargetable) continue;
                {
                    Enemy enemyComponent = target.GetComponent<Enemy>();
                    if (enemyComponent != null && enemyComponent.faction != this.enemy.faction && !isattack)
                    {
                        enemyComponent.TakeDamage(enemy,1.5f * atk, DAMAGETYPE.PHYSICAL);
                        isattack = true;
                        StartCoroutine(WaitDestroy(1f));
                        texture.SetActive(false);
                    }
                }
            }
        }
    }
    IEnumerator WaitDestroy(float time)
    {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }
}

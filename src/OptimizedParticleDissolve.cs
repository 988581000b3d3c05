/*
 * Drives a shader dissolve value on a particle system from particle ages. Start swaps in a copy of
 * the renderer material and sets its edge intensity. LateUpdate reads the live particles, gives
 * each new one a random dissolve delay and duration, turns the system time into a 0 to 1 progress,
 * and writes it through one renderer-wide property block. Each loop pass overwrites that value, so
 * the last particle's progress is what renders. OnDestroy destroys the copied material.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class OptimizedParticleDissolve : MonoBehaviour
{
    private ParticleSystem ps;
    private ParticleSystemRenderer psRenderer;
    private MaterialPropertyBlock propertyBlock;
    private int dissolveProgressID;
    [Header("Dissolve Settings")]
    [Tooltip("边缘发光强度")]
    public float edgeIntensity = 3f;

    /// <summary>
    /// Indexed like the GetParticles array; it grows to the peak particle count and never shrinks.
    /// </summary>
    private List<ParticleData> particles = new List<ParticleData>();

    /// <summary>
    /// startDissolveTime and dissolveDuration are fractions of lifetime, not seconds.
    /// </summary>
    private struct ParticleData
    {
        public float startTime;
        public float lifetime;
        public float startDissolveTime;
        public float dissolveDuration;
    }

    void Start()
    {
        ps = GetComponent<ParticleSystem>();
        psRenderer = GetComponent<ParticleSystemRenderer>();
        propertyBlock = new MaterialPropertyBlock();
        dissolveProgressID = Shader.PropertyToID("_DissolveProgress");

        // 自动创建材质实例
        psRenderer.material = new Material(psRenderer.material);
        psRenderer.material.SetFloat("_EdgeIntensity", edgeIntensity);
    }

    void LateUpdate()
    {
        int particleCount = ps.particleCount;
        if (particles.Count < particleCount)
            particles.AddRange(new ParticleData[particleCount - particles.Count]);

        // Playback time of the system, which all start times are measured against.
        float currentTime = ps.time;

        ParticleSystem.Particle[] tempParticles = new ParticleSystem.Particle[particleCount];
        ps.GetParticles(tempParticles);

        for (int i = 0; i < particleCount; i++)
        {
            if (i >= particles.Count) continue;

            var p = tempParticles[i];
            // 粒子生成时记录数据（使用startLifetime检测新粒子）
            if (p.startLifetime == p.remainingLifetime || particles[i].lifetime == 0f)
            {
                // startTime backdates to spawn by the age already used; lifetime zero marks a slot
                // never filled.
                particles[i] = new ParticleData
                {
                    startTime = currentTime - (p.startLifetime - p.remainingLifetime),
                    lifetime = p.startLifetime,
                    startDissolveTime = Random.Range(0f, 0.8f),
                    dissolveDuration = Random.Range(0.5f, 1.5f)
                };
            }

            // 计算溶解进度
            float dissolveProgress = Mathf.Clamp01(
                (currentTime - particles[i].startTime - particles[i].startDissolveTime * particles[i].lifetime)
                / (particles[i].dissolveDuration * particles[i].lifetime));

            // 直接更新整个粒子系统的溶解进度
            psRenderer.GetPropertyBlock(propertyBlock);
            // Example: lifetime 2, delay 0.25 and duration 1 start dissolving 0.5 s after spawn
            // and reach 1 at 2.5 s; earlier times clamp to 0.
            propertyBlock.SetFloat(dissolveProgressID, dissolveProgress);
            psRenderer.SetPropertyBlock(propertyBlock);
        }
    }

    /// <summary>
    /// Destroys the material copy made in Start.
    /// </summary>
    private void OnDestroy()
    {
        // 清理动态创建的材质
        if (psRenderer.material != null)
            Destroy(psRenderer.material);
    }
}

using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// Carries a technique's hit to the hit receivers it touches.
    /// </summary>
    public class HitBox : MonoBehaviour
    {
        /// <summary>
        /// Reference to the technique this hit box belongs to.
        /// </summary>
        public Technique Technique = null;
        /// <summary>
        /// Base damage of the hit. If zero, the receiver determines it from momentum and skill.
        /// </summary>
        public int BaseDamage = 0;
        /// <summary>
        /// Momentum of the hit.
        /// </summary>
        public float Momentum = 1.0f;
        /// <summary>
        /// Method of attack for injury.
        /// </summary>
        public DamageType DamageType = DamageType.Blunt;
        /// <summary>
        /// Weight of the hit.
        /// </summary>
        public DamageWeight DamageWeight = DamageWeight.Light;

        /// <summary>
        /// Applies the hit to another actor's hit receiver while this hit box is enabled.
        /// </summary>
        /// <param name="other">Collider touched.</param>
        public void OnTriggerEnter(Collider other)
        {
            var receiver = other.GetComponent<HitReceiver>();
            Equipable weapon = Technique.Weapon;
            if (!enabled || receiver == null || receiver.Actor == weapon.Actor)
            {
                return;
            }
            receiver.ApplyHit(BaseDamage, Momentum, weapon.PhysicalMaterial, DamageType, DamageWeight, weapon.Actor.Stats.Level, weapon.OnHit);
        }
    }
}

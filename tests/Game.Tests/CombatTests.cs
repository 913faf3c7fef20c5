/*
 * Tests hits, armor, stamina and right-hand equipment cycling on two actors instantiated from the
 * scene's species prefab. Spawn copies the prefab and calls InitializeStats, so the player and
 * enemy each start with their own stats. Receiver picks a hit receiver by child order: 0 is the
 * head and 1 is the torso, as BuildSpecies builds them. Wear sets which apparel IDs are active.
 */
using BrireLor.Example;
using UnityEngine;
using Xunit;

namespace BrireLor.Tests
{
    public class CombatTests : SceneTest
    {
        private readonly Scene scene;
        private readonly StatisticsManager player, enemy;

        public CombatTests()
        {
            scene = StartScene();
            // The player is spawned first; GetComponentInChildren<HitBox> on it returns the
            // sword's Slash box, the first technique built.
            player = Spawn();
            enemy = Spawn();
        }

        private StatisticsManager Spawn()
        {
            var actor = Object.Instantiate(scene.Species).GetComponent<StatisticsManager>();
            actor.InitializeStats();
            return actor;
        }

        private HitReceiver Receiver(StatisticsManager actor, int index) => actor.GetComponentsInChildren<HitReceiver>()[index];

        private void Wear(StatisticsManager actor, params int[] ids) => actor.Inventory.ApparrelManager.CurrentlyActiveIDs = ids;

        [Fact]
        public void SwordIsUsedSwitchedAndItsHitBoxHurtsAnotherActor()
        {
            var equipment = player.GetComponent<EquipmentManager>();
            var slash = player.GetComponentInChildren<HitBox>();
            // Placing the enemy 0.9 units ahead puts it within the slash box's reach; one frame
            // confirms health is still 100 before any use.
            enemy.transform.position = new Vector3(0, 0, 0.9f);
            RunFrames(1);
            Assert.Equal(100.0f, enemy.Stats.Health);

            // One use spends 10 stamina (100 to 90), enables the slash box, sets the UseRight
            // animator flag and plays the clip named after the technique.
            equipment.UseRight();
            Assert.Equal((90.0f, true, true), (player.Stats.Stamina, slash.enabled, player.GetComponent<Animator>().GetBool("UseRight")));
            Assert.Equal("Slash", player.AudioSource.PlayedClips[0].name);
            RunFrames(2);
            // After two frames the enemy drops from 100 to 70. Both copies report to the same
            // scene HUD, which last shows the enemy's 70 of 100 as 0.7.
            Assert.Equal((100.0f, 70.0f, 0.7f), (player.Stats.Health, enemy.Stats.Health, scene.Hud.HealthDisplayValue));
            Assert.True(enemy.GetComponent<Animator>().GetBool("Stagger"));

            equipment.StopRight();
            Assert.Equal((false, false), (slash.enabled, player.GetComponent<Animator>().GetBool("UseRight")));
            equipment.NextRightTechnique();
            // The next technique is Thrust, and the animator's technique value becomes its ID, 2.
            Assert.Equal(("Sword", "Thrust", 2), (scene.Hud.RightHandEquipDisplayValue, scene.Hud.RightHandTechniqueDisplayValue, player.GetComponent<Animator>().GetInteger("RightHandTechnique")));
            equipment.NextRightEquip();
            // Switching to the club sets stance 1 and resets the technique index to 0.
            Assert.Equal(("Club", "Bash", 1, 0), (scene.Hud.RightHandEquipDisplayValue, scene.Hud.RightHandTechniqueDisplayValue, player.GetComponent<Animator>().GetInteger("RightHandStance"), equipment.RightHandCurrentTechniqueIndex));
            Assert.False(player.GetComponentInChildren<Equipable>().GetComponent<Collider>().enabled);
        }

        [Fact]
        public void WornArmorProtectsFullyOrPartiallyAndDegrades()
        {
            var head = Receiver(enemy, 0);
            var helmet = enemy.Inventory.GetItemByID(3).GetComponent<InventoryItem>();
            helmet.PhysicalCondition = 100.0f;
            Wear(enemy, 3);
            // A blunt, light hit on a worn helmet is fully protected: health stays at 100 while
            // the helmet's condition falls from 100 to 60.
            head.ApplyHit(20, 1.0f, new PhysicalMaterial { Hardness = 2.0f }, DamageType.Blunt, DamageWeight.Light, 1);
            Assert.Equal((100.0f, 60.0f), (enemy.Stats.Health, helmet.PhysicalCondition));
            // A zero-damage hit with force 2 still wears the helmet, from 60 to 50.
            head.ApplyHit(0, 2.0f, new PhysicalMaterial(), DamageType.Blunt, DamageWeight.Light, 5);
            Assert.Equal((100.0f, 50.0f), (enemy.Stats.Health, helmet.PhysicalCondition));
            // A heavy slash is only partially protected: 10 health gets through, the condition
            // falls to 30 and the enemy does not stagger.
            head.ApplyHit(20, 1.0f, new PhysicalMaterial(), DamageType.Slash, DamageWeight.Heavy, 1);
            Assert.Equal((90.0f, 30.0f, false), (enemy.Stats.Health, helmet.PhysicalCondition, enemy.GetComponent<Animator>().GetBool("Stagger")));
            // A further 50-damage hit breaks the helmet.
            head.ApplyHit(50, 1.0f, new PhysicalMaterial(), DamageType.Blunt, DamageWeight.Light, 1);
            Assert.True(helmet.Broken);
            // Once the helmet is broken, a zero-damage hit with force 4 and a null material takes
            // health from 90 to 70 and staggers.
            head.ApplyHit(0, 4.0f, null, DamageType.Blunt, DamageWeight.Light, 5);
            Assert.Equal((70.0f, true), (enemy.Stats.Health, enemy.GetComponent<Animator>().GetBool("Stagger")));
        }

        [Fact]
        public void HeavyUnprotectedHitIsACriticalBlowThatCannotUnbalance()
        {
            // The enemy is drained of stamina first.
            enemy.ExpendStamina(100);
            // A heavy pierce on the torso with zero damage still costs 30 health, staggers the
            // enemy and does not unbalance it. A following medium hit does unbalance it.
            Receiver(enemy, 1).ApplyHit(0, 10.0f, null, DamageType.Pierce, DamageWeight.Heavy, 3);
            var animator = enemy.GetComponent<Animator>();
            Assert.Equal((70.0f, true, false), (enemy.Stats.Health, animator.GetBool("Stagger"), animator.GetBool("Unbalance")));

            Receiver(enemy, 1).ApplyHit(30, 1.0f, null, DamageType.Pierce, DamageWeight.Medium, 1);
            Assert.True(animator.GetBool("Unbalance"));
        }

        [Fact]
        public void ZeroHealthKillsAndLeavesLoot()
        {
            // A 150-point blow brings health to 0, not below, sets Death and activates the
            // remains.
            enemy.ReceiveCriticalBlow(150, 1.0f, AparrelSlot.Torso, DamageType.Pierce);

            Assert.Equal((0.0f, true, true), (enemy.Stats.Health, enemy.GetComponent<Animator>().GetBool("Death"), enemy.LootSelectable.gameObject.activeSelf));
            // The kill must not touch the prefab's stats.
            Assert.Equal(100.0f, scene.Species.GetComponent<StatisticsManager>().Stats.Health);
        }

        [Fact]
        public void RepeatedUseCostsMoreUntilClearedAndNeverGoesBelowZero()
        {
            // With increments on, stamina costs rise 10 then 20, giving 70. A single magic use
            // costs 10, giving 90.
            player.ExpendStamina(10, true);
            player.ExpendStamina(10, true);
            player.ExpendMagic(10, true);
            Assert.Equal((70.0f, 90.0f), (player.Stats.Stamina, player.Stats.Magic));
            player.ClearStaminaIncrements();
            player.ExpendStamina(10, true);
            player.ExpendMagic(10, true);
            // After clearing stamina increments, stamina costs 10 again (70 to 60, shown as 0.6).
            // Magic increments were not cleared, so its second use costs 20 (90 to 70).
            Assert.Equal((60.0f, 70.0f, 0.6f), (player.Stats.Stamina, player.Stats.Magic, scene.Hud.StaminaDisplayValue));
            // Spending 100 from 60 leaves stamina at 0, not negative.
            player.ExpendStamina(100);
            Assert.Equal(0.0f, player.Stats.Stamina);
        }

        [Fact]
        public void EquipmentAndTechniqueIndicesWrapBothWays()
        {
            var equipment = player.GetComponent<EquipmentManager>();
            // Going back from technique 0 wraps to the sword's last technique, 1.
            equipment.ChangeTechnique(EquipableArea.RightHand, false);
            Assert.Equal(1, equipment.RightHandCurrentTechniqueIndex);
            // Going back from equip 0 wraps to the club at index 1 and resets the technique to 0.
            equipment.ChangeEquip(EquipableArea.RightHand, false);
            Assert.Equal((1, 0), (equipment.RightHandCurrentEquipIndex, equipment.RightHandCurrentTechniqueIndex));
            equipment.ChangeEquip(EquipableArea.RightHand);
            Assert.Equal(0, equipment.RightHandCurrentEquipIndex);
            // The left hand has no equipment; changing and using it must not throw, and its index
            // stays 0.
            equipment.ChangeEquip(EquipableArea.LeftHand);
            equipment.UseLeft();
            Assert.Equal(0, equipment.LeftHandCurrentEquipIndex);
        }

        [Fact]
        public void EquipmentIsAddedOnceAndRemovingKeepsTheIndexOnAHeldPieceAndResetsAGoneOnesTechnique()
        {
            var equipment = player.GetComponent<EquipmentManager>();
            var sword = equipment.RightHandEquipSlots[0];
            equipment.NextRightTechnique();
            // Removing the held sword while on technique 1 falls to the club and resets the
            // technique to 0.
            equipment.RemoveEquipmentFromSlots(sword);
            Assert.Equal((0, "Club", "Bash"), (equipment.RightHandCurrentTechniqueIndex, scene.Hud.RightHandEquipDisplayValue, scene.Hud.RightHandTechniqueDisplayValue));
            equipment.AddEquipmentToSlots(sword);
            equipment.NextRightEquip();
            equipment.RemoveEquipmentFromSlots(equipment.RightHandEquipSlots[0]);
            // The re-added sword sits after the club. Removing the club at index 0 keeps the sword
            // held, and its index shifts to 0.
            Assert.Equal((0, "Sword"), (equipment.RightHandCurrentEquipIndex, equipment.CurrentEquipment(EquipableArea.RightHand).FriendlyName));
            equipment.RemoveEquipmentFromSlots(equipment.RightHandEquipSlots[0]);
            equipment.AddEquipmentToSlots(sword);
            equipment.AddEquipmentToSlots(sword);
            // After the list is emptied, adding the sword twice still leaves a single entry.
            Assert.Equal(new[] { sword }, equipment.RightHandEquipSlots);
        }
    }
}

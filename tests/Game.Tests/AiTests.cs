/*
 * Drives the game's AI components in a started scene. Each test places a spawned villager and the
 * scene's bandit, calls one awareness, navigation, targeting or faction method directly, and
 * checks the motor, waypoint, yaw or strategy that results. Expected yaws follow the target's
 * direction: 0 toward positive z, 90 toward positive x and 180 toward negative z.
 */
using BrireLor.Example;
using UnityEngine;
using Xunit;

namespace BrireLor.Tests
{
    public class AiTests : SceneTest
    {
        private readonly Scene scene;
        private readonly StatisticsManager villager, bandit;

        /// <summary>
        /// The base constructor has already reset the engine, so each test gets a freshly started
        /// scene and a villager copied at the origin.
        /// </summary>
        public AiTests()
        {
            scene = StartScene();
            villager = Spawn(Vector3.zero);
            bandit = scene.Bandit;
        }

        /// <summary>
        /// Stats are initialized on the copy, whose references point at its own components, before
        /// it is moved into place.
        /// </summary>
        private StatisticsManager Spawn(Vector3 position)
        {
            var actor = Object.Instantiate(scene.Species).GetComponent<StatisticsManager>();
            actor.InitializeStats();
            actor.transform.position = position;
            return actor;
        }

        [Fact]
        public void CowardlyActorFleesASprintingHostileThatComesNear()
        {
            // At 1.5 units the walking bandit must not yet move the villager; only the sprint on
            // the next step sets off the flight.
            bandit.transform.position = new Vector3(0, 0, 1.5f);
            villager.Awareness.CheckForLoudActors();
            Assert.False(villager.GetComponent<Motor>().Moving);

            bandit.GetComponent<Motor>().StartSprint();
            villager.Awareness.CheckForLoudActors();
            var motor = villager.GetComponent<Motor>();
            // The flight waypoint lies opposite the bandit at negative z, so the villager sprints
            // forward at yaw 180.
            Assert.Equal(new Vector3(0, 0, -10), villager.Awareness.Navigator.CurrentWayPointPosition);
            Assert.Equal((true, true, 180.0f), (motor.Sprinting, motor.DriveForward, motor.transform.eulerAngles.y));
        }

        [Fact]
        public void AwareActorsFaceASprintingHostileEachFrameButNotTheLoadedPlayerOrTheDead()
        {
            // One frame with the loaded player sprinting 15 units away should turn the bandit and
            // set its strategy, while the player's own strategizer stays at None.
            scene.Loader.LoadActor2();
            var player = scene.Loader.Instance.GetComponent<StatisticsManager>();
            player.transform.position = new Vector3(0, 0, 15);
            player.GetComponent<Motor>().StartSprint();
            RunFrames(1);
            Assert.Equal((180.0f, AIBattleStrategy.Balanced), (bandit.transform.eulerAngles.y, bandit.GetComponent<BattleStrategizer>().CurrentStrategy));
            Assert.Equal(AIBattleStrategy.None, player.GetComponent<BattleStrategizer>().CurrentStrategy);

            bandit.Kill();
            // Zeroing the yaw and advancing the technique first means any reaction of the dead
            // bandit would show up in the next frame.
            bandit.transform.eulerAngles = Vector3.zero;
            bandit.GetComponent<EquipmentManager>().NextRightTechnique();
            RunFrames(1);
            Assert.Equal((0.0f, 1), (bandit.transform.eulerAngles.y, bandit.GetComponent<EquipmentManager>().RightHandCurrentTechniqueIndex));
        }

        [Fact]
        public void NoReactionToItselfTheDeadAnAllyOrAFarActor()
        {
            var awareness = villager.Awareness;
            // At 11 units the bandit counts as far, so the checks cover the villager itself, that
            // far bandit and an allied copy in turn.
            bandit.transform.position = new Vector3(0, 0, 11);
            Assert.False(awareness.InvestigateThreat(villager));
            Assert.False(awareness.InvestigateThreat(bandit));
            Assert.False(awareness.InvestigateThreat(Spawn(new Vector3(0, 0, 3))));
            bandit.transform.position = new Vector3(0, 0, 5);
            bandit.Stats.Health = 0;
            Assert.False(awareness.InvestigateThreat(bandit));
            Assert.False(villager.GetComponent<Motor>().Moving);
        }

        [Fact]
        public void AggressiveActorWalksToAGuardedThreatOrFacesIt()
        {
            // With both optional flags set, the bandit, five units along x, is expected to walk at
            // Run 0.5 toward the villager at the origin.
            bandit.transform.position = new Vector3(5, 0, 0);
            var motor = bandit.GetComponent<Motor>();
            Assert.True(bandit.Awareness.InvestigateThreat(villager, true, true));
            Assert.Equal((0.5f, Vector3.zero), (motor.Animator.GetFloat("Run"), bandit.Awareness.Navigator.CurrentWayPointPosition));
            // After the villager moves straight along positive z from the bandit, default flags
            // only turn the bandit to yaw 0, without running.
            motor.Stop();
            villager.transform.position = new Vector3(5, 0, 5);
            Assert.True(bandit.Awareness.InvestigateThreat(villager));
            Assert.Equal((0.0f, 0.0f), (motor.Animator.GetFloat("Run"), motor.transform.eulerAngles.y));
        }

        [Fact]
        public void NavigatorTakesTheNextWaypointOnArrivalOrAsksForOne()
        {
            var navigator = villager.Awareness.Navigator;
            int reached = 0, requests = 0;
            navigator.OnDestinationReached.AddListener(() => reached++);
            navigator.RequestNewDestination.AddListener(() => requests++);
            // The current waypoint is 0.5 units from the villager, so the first move counts as
            // arrival: the queued waypoint becomes current and the queue empties without a
            // request.
            navigator.CurrentWayPointPosition = new Vector3(0, 0, 0.5f);
            navigator.NextWayPointPosition = new Vector3(6, 0, 0);
            navigator.MoveToWayPoint();
            Assert.Equal((1, 0, new Vector3(6, 0, 0), false), (reached, requests, navigator.CurrentWayPointPosition, navigator.NextWayPointPosition.HasValue));

            navigator.MoveToWayPoint(true);
            Assert.Equal((90.0f, 1.0f), (villager.transform.eulerAngles.y, navigator.Motor.Animator.GetFloat("Run")));
            // The villager now stops 0.5 short of (6, 0, 0), which counts as a second arrival;
            // with nothing queued, one request is raised and the motor stops.
            villager.transform.position = new Vector3(5.5f, 0, 0);
            navigator.MoveToWayPoint();
            Assert.Equal((2, 1, false), (reached, requests, navigator.Motor.Moving));
        }

        [Fact]
        public void LowestConfidenceFleesTheNearestHostileAndConfidenceRaisesTheStrategy()
        {
            // One much stronger enemy and two weaker ones should give the lowest confidence and a
            // flight to negative z, away from the bandit.
            bandit.transform.position = new Vector3(0, 0, 5);
            var targets = villager.GetComponent<TargetSelector>();
            targets.Strategizer.MuchStrongerEnemiesInFight = 1;
            targets.Strategizer.WeakerEnemiesInFight = 2;
            targets.FindCombatTarget();
            Assert.Equal((AIConfidence.Terrified, AIBattleStrategy.Fleeing), (targets.Strategizer.ConfidenceLevel, targets.Strategizer.CurrentStrategy));
            Assert.Equal(new Vector3(0, 0, -10), villager.Awareness.Navigator.CurrentWayPointPosition);

            // Two raises and one drop should leave a score of 3, which the next search turns into
            // a balanced strategy.
            targets.Strategizer.ChangeConfidence(true, true);
            targets.Strategizer.ChangeConfidence(true, true);
            targets.Strategizer.ChangeConfidence(false);
            targets.FindCombatTarget();
            Assert.Equal((3, AIBattleStrategy.Balanced), (targets.Strategizer.ConfidenceScore, targets.Strategizer.CurrentStrategy));
        }

        [Fact]
        public void IneffectiveTechniqueIsNeverPicked()
        {
            var attacks = villager.GetComponent<AttackSelector>();
            attacks.AvailableTechniques = new[] { 1, 3, 2 };
            attacks.IneffectiveTechniques = new[] { 1 };
            attacks.SelectAttackPattern();
            Assert.Equal((1, 2), (villager.GetComponent<EquipmentManager>().RightHandCurrentTechniqueIndex, villager.GetComponent<Animator>().GetInteger("RightHandTechnique")));
        }

        [Fact]
        public void FactionsAreAlliedHostileNeutralOrUnknown()
        {
            var factions = villager.FactionManager;
            Assert.Equal(FactionRelationship.Hostile, factions.GetActorFactionRelationship(bandit.Stats));
            Assert.Equal(FactionRelationship.Ally, factions.GetActorFactionRelationship(villager.Stats));
            Assert.Equal(FactionRelationship.Neutral, factions.GetActorFactionRelationship(new Statistics { Faction = "Merchants" }));
            Assert.Equal(FactionRelationship.Unknown, factions.GetActorFactionRelationship(new Statistics()));
        }
    }
}

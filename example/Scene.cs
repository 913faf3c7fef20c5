/*
 * Builds the example's game objects and components in code and wires their references together,
 * returning a Scene that holds the pieces callers and tests reach for. Build creates the HUD and
 * notifications first, because later parts take the HUD as a reference. It then makes the item
 * dictionary, the chest, a human species prefab and a live bandit, both from BuildSpecies, and
 * finally the loader, input, console and title menu. BuildSpecies assembles one actor whose parts
 * all point back at its StatisticsManager, with its weapons made by AddEquipment and its items by
 * AddItem. Add and WireUI are the small construction and reflection helpers that everything else
 * uses.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BrireLor.Example
{
    /// <summary>
    /// The example's one scene, built in code as the engine's scene file would build it.
    /// </summary>
    public class Scene
    {
        public HUDManager Hud;
        public NotificationManager Notifications;
        public LoadingPlate Plate;
        /// <summary>All the items of the game, by ID: 2 tunic, 3 helmet, 4 hood, 5 potion.</summary>
        public GameObject Items;
        /// <summary>The player's species prefab.</summary>
        public GameObject Species;
        /// <summary>
        /// A selectable chest at z 6.5 whose container starts with the helmet and the potion.
        /// </summary>
        public Selectable Chest;
        public InputManager InputManager;
        public MainMenu Menu;
        public ActorLoader Loader;
        public InstanceManager Instances;
        public CommandConsole Console;
        /// <summary>A hostile actor placed in the scene.</summary>
        public StatisticsManager Bandit;

        /// <summary>
        /// Each call creates a completely new set of game objects, so two calls give two
        /// independent scenes. Steps that take a reference (HUD, item dictionary, species,
        /// instances, loader) run after the object they take is built.
        /// </summary>
        public static Scene Build()
        {
            var scene = new Scene();
            scene.Hud = Add<HUDManager>("HUD");
            // WireUI fills only fields that are still null, so it runs before any HUD field is
            // read and never overwrites one that was set.
            WireUI(scene.Hud);
            scene.Notifications = Add<NotificationManager>("Notifications");
            scene.Notifications.hudManager = scene.Hud;

            scene.Plate = Add<LoadingPlate>("Plate");
            // Every public GameObject[] field of LoadingPlate gets a one-element array holding a
            // new object named after the field, so no group is left null or empty.
            foreach (var group in typeof(LoadingPlate).GetFields().Where(field => field.FieldType == typeof(GameObject[])))
            {
                group.SetValue(scene.Plate, new[] { new GameObject(group.Name) });
            }

            // This parent is the item dictionary passed to every inventory; its children carry IDs
            // 2 to 5 in creation order.
            scene.Items = new GameObject("Items");
            var tunic = AddItem(scene.Items, 2, "Tunic", ItemType.Apparrel, AparrelSlot.Torso);
            var helmet = AddItem(scene.Items, 3, "Helmet", ItemType.Apparrel, AparrelSlot.Head);
            var hood = AddItem(scene.Items, 4, "Hood", ItemType.Apparrel, AparrelSlot.Head);
            var potion = AddItem(scene.Items, 5, "Potion", ItemType.Consumable);
            // Only the helmet gets protection lists. The tunic and hood keep whatever
            // InventoryItem holds by default.
            helmet.FullProtectedDamageTypes = new[] { DamageType.Blunt };
            helmet.FullyProtectedDamageWeights = new[] { DamageWeight.Light, DamageWeight.Medium };
            helmet.PartiallyProtectedDamageTypes = new[] { DamageType.Slash, DamageType.Blunt };
            helmet.PartiallyProtectedDamageWeights = new[] { DamageWeight.Light, DamageWeight.Medium, DamageWeight.Heavy };

            scene.Chest = Add<Selectable>("Chest");
            scene.Chest.gameObject.AddComponent<Collider>();
            // z 6.5 sits between the player tracker at z 2 and the bandit at z 20.
            scene.Chest.transform.position = new Vector3(0, 0, 6.5f);
            scene.Chest.Name = "Chest";
            scene.Chest.Container = scene.Chest.gameObject.AddComponent<Container>();
            scene.Chest.Container.Name = "Chest";
            scene.Chest.Container.StartingItems = new[] { helmet.gameObject, potion.gameObject };

            // Both actors come from the same BuildSpecies routine with their factions swapped, so
            // each lists the other as hostile. The human is turned into a prefab for the loader,
            // while the bandit stays a live actor in the scene.
            scene.Species = BuildSpecies(scene, "Human", "Villagers", "Bandits", tunic, helmet).AsPrefab();
            scene.Bandit = BuildSpecies(scene, "Bandit", "Bandits", "Villagers", tunic, helmet).GetComponent<StatisticsManager>();
            // BuildSpecies gives every actor the scene HUD; only the bandit has it cleared again.
            scene.Bandit.hudManager = null;
            // The bandit's remains hold the hood and a potion, unlike the chest's helmet and
            // potion.
            scene.Bandit.LootSelectable.Container.StartingItems = new[] { hood.gameObject, potion.gameObject };
            scene.Bandit.Inventory.enabled = false;
            scene.Bandit.transform.position = new Vector3(0, 0, 20);
            scene.Bandit.GetComponent<ThreatAwareness>().HostilityLevel = AIHostility.Aggressive;

            // Instances is created before the loader, which takes it as a reference.
            scene.Instances = Add<InstanceManager>("Instances");
            scene.Loader = Add<ActorLoader>("Player Loader");
            // This is the console text that makes the loader spawn; ActorTests submits "player"
            // and then reads Loader.Instance.
            scene.Loader.Input = "player";
            scene.Loader.IsPlayer = true;
            // ActorTests expects this 1 as the first entry of InstanceManager.ActorIDs after a
            // spawn.
            scene.Loader.ActorID = 1;
            scene.Loader.Species = scene.Species;
            scene.Loader.InstanceManager = scene.Instances;
            scene.Loader.StartLocation = new GameObject("Start").transform;
            // ActorTests expects the first spawned player at this tracker position, (0, 0, 2).
            scene.Loader.PlayerTracker = new GameObject("Player Tracker");
            scene.Loader.PlayerTracker.transform.position = new Vector3(0, 0, 2);

            scene.InputManager = Add<InputManager>("Input");
            scene.InputManager.loader = scene.Loader;
            // The chained assignment makes one console object serve as both scene.Console and the
            // input manager's console.
            scene.Console = scene.InputManager.CommandConsole = Add<CommandConsole>("Console");
            scene.Console.NotificationManager = scene.Notifications;

            scene.Menu = Add<MainMenu>("Title");
            scene.Menu.Logo = Add<CanvasGroup>("Logo").gameObject;
            scene.Menu.LogoShadow = Add<CanvasGroup>("Logo Shadow").gameObject;
            scene.Menu.MenuOptions = Add<CanvasGroup>("Menu Options").gameObject;
            scene.Menu.SettingsMenu = new GameObject("Settings");
            // The settings panel starts hidden; ActorTests expects it active only after
            // OpenSettings.
            scene.Menu.SettingsMenu.SetActive(false);
            return scene;
        }

        /// <summary>
        /// Builds one live actor rooted at a StatisticsManager object called name, in faction and
        /// hostile to hostileFaction. torsoArmor starts in the backpack, and the two armor items
        /// are attached to the head and torso hit receivers. The root game object is returned still
        /// active, and the caller decides whether to make it a prefab. Every part gets the same
        /// scene HUD and item dictionary.
        /// </summary>
        private static GameObject BuildSpecies(Scene scene, string name, string faction, string hostileFaction, InventoryItem torsoArmor, InventoryItem headArmor)
        {
            var stats = Add<StatisticsManager>(name);
            var actor = stats.transform;
            // Fixed starting values: 12 gold and level 3. Other stats keep the Statistics
            // defaults.
            stats.Stats = new Statistics { Gold = 12, Level = 3, Faction = faction };
            stats.AudioSource = stats.gameObject.AddComponent<AudioSource>();
            stats.hudManager = scene.Hud;
            var motor = stats.gameObject.AddComponent<Motor>();
            motor.Actor = stats;
            motor.Animator = stats.gameObject.AddComponent<Animator>();
            // EquipmentManager must exist before AddEquipment runs, because AddEquipment fetches
            // it from the actor.
            var equipment = motor.EquipmentManager = stats.gameObject.AddComponent<EquipmentManager>();
            equipment.hudManager = scene.Hud;
            equipment.CharacterAnimator = motor.Animator;
            // The hand is a child of the actor, so the weapons under it move with the actor.
            var hand = new GameObject("Right Hand").transform;
            hand.SetParent(actor);
            // Call order sets slot order: the sword (stance 2, techniques 1 and 2) is right-hand
            // slot 0 and the club (stance 1, technique 3) is slot 1.
            AddEquipment(stats, hand, "Sword", 2, (1, "Slash", DamageType.Slash), (2, "Thrust", DamageType.Pierce));
            // The club's collider starts off; CombatTests expects it to stay off after switching
            // to the club.
            AddEquipment(stats, hand, "Club", 1, (3, "Bash", DamageType.Blunt)).GetComponent<Collider>().enabled = false;

            // One material instance is shared by both hit receivers.
            var flesh = new PhysicalMaterial();
            // The head is built before the torso, so GetComponentsInChildren<HitReceiver> returns
            // the head at index 0 and the torso at 1, which CombatTests.Receiver relies on.
            foreach (var (slot, armor) in new[] { (AparrelSlot.Head, headArmor), (AparrelSlot.Torso, torsoArmor) })
            {
                var receiver = Add<HitReceiver>(slot.ToString(), actor);
                receiver.gameObject.AddComponent<Collider>();
                receiver.Actor = stats;
                receiver.Slot = slot;
                receiver.Material = flesh;
                // The receiver holds the dictionary's own item component for that slot.
                receiver.ArmorOnSlot = new[] { armor };
                receiver.HitSounds = new[] { new AudioClip { name = "Hit" } };
            }
            stats.LootSelectable = Add<Selectable>("Loot", actor);
            stats.LootSelectable.gameObject.AddComponent<Collider>();
            stats.LootSelectable.Container = stats.LootSelectable.gameObject.AddComponent<Container>();
            stats.LootSelectable.Container.Name = stats.LootSelectable.Name = "Remains";
            // The remains start inactive; CombatTests expects them active after the actor dies.
            stats.LootSelectable.gameObject.SetActive(false);

            var inventory = stats.Inventory = stats.gameObject.AddComponent<InventoryManager>();
            // WireUI fills only Text, Slider and CanvasGroup fields that are still null; the
            // fields assigned below are of other types, so neither step overwrites the other.
            WireUI(inventory);
            inventory.Actor = stats;
            inventory.EquipmentManager = equipment;
            inventory.ItemDictionary = scene.Items;
            inventory.Inventory = stats.gameObject.AddComponent<Container>();
            inventory.Inventory.Name = "Backpack";
            inventory.Inventory.StartingItems = new[] { torsoArmor.gameObject };
            inventory.DroppedItemStartPosition = new GameObject("Drop").transform;
            inventory.DroppedItemStartPosition.SetParent(actor);
            // Dropped items start one unit ahead of the actor in its local space.
            inventory.DroppedItemStartPosition.localPosition = Vector3.forward;
            inventory.MenuWrapper = new GameObject("Menu");
            inventory.WorldHudWrapper = scene.Hud.gameObject;
            inventory.InventoryScreen = new GameObject("Inventory Screen");
            inventory.TransferScreen = new GameObject("Transfer Screen");
            inventory.InventoryRowArea = new GameObject("Inventory Rows");
            inventory.TransferRowArea = new GameObject("Transfer Rows");
            // One row prefab, a Text object with an InventoryRow component, serves both the
            // inventory list and the transfer list.
            inventory.InventoryRowPrefab = Add<Text>("Row").gameObject.AddComponent<InventoryRow>().gameObject.AsPrefab();
            inventory.TransferRowPrefab = inventory.InventoryRowPrefab;

            var apparrel = inventory.ApparrelManager = stats.gameObject.AddComponent<ApparrelManager>();
            apparrel.InventoryManager = inventory;
            apparrel.UnderpantsKey = "Underpants";
            apparrel.Wardrobe = new GameObject("Wardrobe");
            apparrel.Wardrobe.transform.SetParent(actor);
            // Wardrobe child names match the WardrobeKey names AddItem gives the apparel, plus the
            // underpants key. ActorTests expects only the first child, Underpants, to be active on
            // a fresh load.
            foreach (var piece in new[] { "Underpants", "Tunic", "Helmet", "Hood" })
            {
                new GameObject(piece).transform.SetParent(apparrel.Wardrobe.transform);
            }

            var factions = stats.FactionManager = stats.gameObject.AddComponent<FactionManager>();
            factions.Actor = stats;
            factions.HostileFactions = new[] { hostileFaction };
            var awareness = stats.Awareness = stats.gameObject.AddComponent<ThreatAwareness>();
            awareness.Actor = stats;
            awareness.Motor = motor;
            // The Navigator sits on the actor and is linked both ways, to the motor and to the
            // awareness.
            awareness.Navigator = awareness.gameObject.AddComponent<Navigator>();
            awareness.Navigator.Motor = motor;
            awareness.Navigator.Awareness = awareness;
            var targets = stats.gameObject.AddComponent<TargetSelector>();
            targets.Actor = stats;
            targets.Strategizer = stats.gameObject.AddComponent<BattleStrategizer>();
            var attacks = stats.gameObject.AddComponent<AttackSelector>();
            // These IDs match the technique IDs given to the sword and club above.
            attacks.AvailableTechniques = new[] { 1, 2, 3 };

            var selector = Add<Selector>("Reach", actor);
            selector.gameObject.AddComponent<Collider>();
            selector.InventoryManager = inventory;
            selector.hudManager = scene.Hud;

            var cameras = stats.gameObject.AddComponent<CameraManager>();
            cameras.Motor = motor;
            cameras.CameraX = 2.0f;
            cameras.CameraY = 1.0f;
            cameras.CameraTarget = new GameObject("Camera Target").transform;
            cameras.CameraTarget.SetParent(actor);
            // The camera target sits 3 units behind the actor; ControlTests expects scrolling to
            // move it to -1 and then into first person.
            cameras.CameraTarget.localPosition = new Vector3(0, 0, -3);
            cameras.LeftCamera = Add<Camera>("Left Camera", cameras.CameraTarget).gameObject;
            cameras.CenterCamera = Add<Camera>("Center Camera", cameras.CameraTarget).gameObject;
            cameras.RightCamera = Add<Camera>("Right Camera", cameras.CameraTarget).gameObject;
            // The three third-person cameras hang from the camera target, while the first-person
            // camera hangs directly from the actor.
            cameras.FirstPersonCamera = Add<Camera>("First Person Camera", actor).gameObject;
            // The center camera is active at start; ControlTests expects the first switch to go to
            // the right camera.
            cameras.SwitchActiveCamera(cameras.CenterCamera.GetComponent<Camera>());

            var body = stats.gameObject.AddComponent<BlendshapeLoader>();
            body.MeshRenderer = stats.gameObject.AddComponent<SkinnedMeshRenderer>();
            body.MeshRenderer.sharedMesh = new Mesh();
            // Shapes are added jaw first, then nose, so the nose is blend shape index 1, the index
            // ActorTests reads after setting NoseSize.
            body.MeshRenderer.sharedMesh.AddBlendShape(body.JawDefinitionName);
            body.MeshRenderer.sharedMesh.AddBlendShape(body.NoseSizeName);
            return stats.gameObject;
        }

        /// <summary>
        /// Builds a right-hand equipable called name under the hand and appends it to the actor's
        /// right-hand slots. It adds one Technique child per tuple, each with a single hit box. The
        /// actor must already have an EquipmentManager and an Animator, because both are fetched
        /// with GetComponent.
        /// </summary>
        private static Equipable AddEquipment(StatisticsManager actor, Transform hand, string name, int stance, params (int id, string name, DamageType type)[] techniques)
        {
            var equipable = Add<Equipable>(name, hand);
            equipable.gameObject.AddComponent<Collider>();
            equipable.FriendlyName = name;
            equipable.EquipableArea = EquipableArea.RightHand;
            equipable.StanceID = stance;
            equipable.Actor = actor;
            equipable.EquipmentManager = actor.GetComponent<EquipmentManager>();
            // Slots are appended in call order, which sets the equip index of each weapon.
            equipable.EquipmentManager.RightHandEquipSlots.Add(equipable.gameObject);
            equipable.PhysicalMaterial = new PhysicalMaterial { Hardness = 2.0f };
            // Select is lazy; ToArray forces every technique object to be created here rather than
            // on first read.
            equipable.Techniques = techniques.Select(entry =>
            {
                var technique = Add<Technique>(entry.name, equipable.transform);
                technique.ID = entry.id;
                technique.FriendlyName = entry.name;
                technique.Weapon = equipable;
                technique.CharacterAnimator = actor.GetComponent<Animator>();
                technique.UseRightAnimatorField = "UseRight";
                // One use costs 10; CombatTests expects stamina to go from 100 to 90 after a
                // single UseRight.
                technique.StaminaCost = 10;
                technique.Increment = true;
                technique.UseSounds = new[] { new AudioClip { name = entry.name } };
                var hitBox = Add<HitBox>("Hit Box", technique.transform);
                hitBox.gameObject.AddComponent<Collider>();
                hitBox.Technique = technique;
                hitBox.DamageType = entry.type;
                hitBox.DamageWeight = DamageWeight.Medium;
                hitBox.Momentum = 5.0f;
                // Hit boxes start disabled; CombatTests expects UseRight to enable the slash box
                // and StopRight to disable it again.
                hitBox.enabled = false;
                technique.HitBoxes = new[] { hitBox };
                return technique.gameObject;
            }).ToArray();
            return equipable;
        }

        /// <summary>
        /// Creates an InventoryItem called name under the dictionary with the given ID and type.
        /// The name is reused as the friendly name and wardrobe key. A separate droppable
        /// Selectable carrying the same ID is also built and stored as a prefab.
        /// </summary>
        private static InventoryItem AddItem(GameObject dictionary, int id, string name, ItemType type, AparrelSlot slot = AparrelSlot.None)
        {
            var item = Add<InventoryItem>(name, dictionary.transform);
            item.ID = id;
            item.FriendlyName = item.WardrobeKey = name;
            // For example, "Helmet" gives "A helmet.".
            item.Description = "A " + name.ToLower() + ".";
            // The only effect is the type's name, for example "Consumable" for the potion.
            item.Effects = new[] { type.ToString() };
            item.Type = type;
            // Non-apparel items keep the AparrelSlot.None default.
            item.AparrelSlot = slot;
            // The droppable is created at the root, not under the dictionary, so it does not
            // become one of the dictionary's children.
            var dropped = Add<Selectable>(name);
            dropped.gameObject.AddComponent<Collider>();
            dropped.Name = name;
            dropped.ItemID = id;
            dropped.ItemAmount = 1;
            item.DroppableItem = dropped.gameObject.AsPrefab();
            return item;
        }

        /// <summary>
        /// A new game object of that name, under a parent when given, holding a new component.
        /// </summary>
        public static T Add<T>(string name, Transform parent = null) where T : Component
        {
            var gameObject = new GameObject(name);
            // A null parent leaves the object at the scene root.
            gameObject.transform.SetParent(parent);
            return gameObject.AddComponent<T>();
        }

        /// <summary>
        /// Gives each empty text, slider and canvas group field of a component a UI element of its own under it.
        /// </summary>
        public static void WireUI(Component component)
        {
            // GetFields with no arguments returns only public fields.
            foreach (var field in component.GetType().GetFields())
            {
                // The type test is exact equality, so a field declared as a subclass of Text,
                // Slider or CanvasGroup is not filled.
                if (field.GetValue(component) == null && (field.FieldType == typeof(Text) || field.FieldType == typeof(Slider) || field.FieldType == typeof(CanvasGroup)))
                {
                    // The new element's object is named after the field and created at the scene
                    // root, not under the component.
                    field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
                }
            }
        }
    }
}

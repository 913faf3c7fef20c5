using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BrireLor.Example
{
    /// <summary>
    /// The start: builds the scene, runs the title and clicks New Game, then does the engine's part for each line
    /// of standard input and runs a frame: "&lt;input name&gt; [value]" holds a button (or sets an axis) for that frame,
    /// "type &lt;text&gt;" types into the command console, "click &lt;method&gt;" clicks a button bound to the title
    /// or the player's inventory, "click row &lt;n&gt;" the n-th row of the open inventory or transfer screen;
    /// an empty line runs a frame with nothing held. It ends at the end of its input or when the game quits.
    /// After each frame it prints the player, the HUD and the bandit, and the inventory and transfer screens while open.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var scene = Scene.Build();
            Engine.RunFrame(0.1f);
            scene.Menu.NewGame();
            string line;
            while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2);
                string argument = words.Length > 1 ? words[1] : "";
                if (words[0] == "type")
                {
                    scene.Console.Submit(argument);
                    RunFrame(scene);
                }
                else if (words[0] == "click")
                {
                    Click(scene, argument);
                    RunFrame(scene);
                }
                else if (words[0] == "")
                {
                    RunFrame(scene);
                }
                else
                {
                    string input = line.Trim();
                    int split = input.LastIndexOf(' ');
                    bool axis = split != -1 && float.TryParse(input.Substring(split + 1), out _);
                    Hold(scene, axis ? input.Substring(0, split) : input, axis ? input.Substring(split + 1) : "");
                }
            }
        }

        private static void Hold(Scene scene, string inputName, string value)
        {
            if (value == "")
            {
                Input.SetButton(inputName, true);
                RunFrame(scene);
                Input.SetButton(inputName, false);
            }
            else
            {
                Input.SetAxis(inputName, float.Parse(value));
                RunFrame(scene);
                Input.SetAxis(inputName, 0.0f);
            }
        }

        private static void Click(Scene scene, string button)
        {
            var inventory = scene.InputManager.InventoryManager;
            if (button.StartsWith("row ") && inventory != null)
            {
                var rowArea = inventory.TransferScreenOpen ? inventory.TransferRowArea : inventory.InventoryRowArea;
                rowArea.GetComponentsInChildren<InventoryRow>()[int.Parse(button.Substring(4)) - 1].Activate();
                return;
            }
            foreach (object target in new object[] { scene.Menu, inventory })
            {
                var method = target?.GetType().GetMethod(button, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(target, null);
                    return;
                }
            }
            Console.WriteLine("no button " + button);
        }

        private static void RunFrame(Scene scene)
        {
            Engine.RunFrame(0.1f);
            var hud = scene.Hud;
            var player = scene.Loader.Instance;
            Console.WriteLine($"player {(player == null ? "none" : player.transform.position.ToString())}"
                + $" | health {hud.HealthBarLR.value:F2} stamina {hud.StaminaBarLR.value:F2} magic {hud.MagicBarLR.value:F2}"
                + $" | left {hud.LeftHandEquipHUD.text}/{hud.LeftHandTechniqueHUD.text} ability {hud.AbilityEquipHUD.text}/{hud.AbilityTechniqueHUD.text} right {hud.RightHandEquipHUD.text}/{hud.RightHandTechniqueHUD.text}");
            if (hud.NotificationAreaUIGroup.alpha > 0.0f && hud.NotificationAreaUIGroupTimerActive)
            {
                Console.WriteLine("  notification: " + hud.NotificationHUD.text);
            }
            if (hud.BigNotificationUIGroup.alpha > 0.0f && hud.BigNotificationUIGroupTimerActive)
            {
                Console.WriteLine("  notification: " + hud.BigNotificationHeaderHUD.text + " - " + hud.BigNotificationSubheaderHUD.text);
            }
            var bandit = scene.Bandit;
            Console.WriteLine($"  bandit {bandit.transform.position} facing {bandit.transform.eulerAngles.y:F0} | health {bandit.Stats.Health:F0} | strategy {bandit.GetComponent<BattleStrategizer>().CurrentStrategy}");
            var inventory = scene.InputManager.InventoryManager;
            if (inventory != null && inventory.InventoryScreenOpen)
            {
                var worn = inventory.ApparrelManager.CurrentlyActiveIDs.Select(id => inventory.GetItemByID(id).GetComponent<InventoryItem>().FriendlyName);
                Console.WriteLine($"  inventory {Rows(inventory.InventoryRowArea)} | {inventory.DescriptionLabel.text} | carry {inventory.CurrentCarryWeightLabel.text}/{inventory.MaxCarryWeightLabel.text} | gold {inventory.CurrentGoldLabel.text} | wearing {string.Join(", ", worn)}");
            }
            if (inventory != null && inventory.TransferScreenOpen)
            {
                Console.WriteLine($"  transfer {inventory.TransferSelfLabel.text} <- {inventory.TransferOtherLabel.text}: {Rows(inventory.TransferRowArea)}");
            }
        }

        private static string Rows(GameObject rowArea)
        {
            return string.Join(", ", rowArea.GetComponentsInChildren<InventoryRow>().Select(row => row.GetComponent<Text>().text));
        }
    }
}

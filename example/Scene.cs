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

        public static Scene Build()
        {
            var scene = new Scene();
            scene.Hud = Add<HUDManager>("HUD");
            WireUI(scene.Hud);
            scene.Notifications = Add<NotificationManager>("Notifications");
            scene.Notifications.hudManager = scene.Hud;

            scene.Plate = Add<LoadingPlate>("Plate");
            foreach (var group in typeof(LoadingPlate).GetFields().Where(field => field.FieldType == typeof(GameObject[])))
            {
                group.SetValue(scene.Plate, new[] { new GameObject(group.Name) });
            }
            return scene;
        }

        /// <summary>
        /// A new game object of that name, under a parent when given, holding a new component.
        /// </summary>
        public static T Add<T>(string name, Component parent = null) where T : Component
        {
            var gameObject = new GameObject(name);
            gameObject.transform.SetParent(parent?.transform);
            return gameObject.AddComponent<T>();
        }

        /// <summary>
        /// Gives each empty text, slider and canvas group field of a component a UI element of its own under it.
        /// </summary>
        public static void WireUI(Component component)
        {
            foreach (var field in component.GetType().GetFields())
            {
                if (field.GetValue(component) == null && (field.FieldType == typeof(Text) || field.FieldType == typeof(Slider) || field.FieldType == typeof(CanvasGroup)))
                {
                    var element = new GameObject(field.Name);
                    element.transform.SetParent(component.transform);
                    field.SetValue(component, element.AddComponent(field.FieldType));
                }
            }
        }
    }
}

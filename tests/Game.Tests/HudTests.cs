/*
 * Checks notification timing and the split between small, big and debug notifications by stepping
 * frames of fixed length.
 */
using BrireLor.Example;
using Xunit;

namespace BrireLor.Tests
{
    public class HudTests : SceneTest
    {
        [Fact]
        public void NotificationShowsThenFadesByAlphaStepOnceItsTimeIsUp()
        {
            var scene = StartScene();
            scene.Hud.HealthDisplayValue = 0.5f;
            scene.Notifications.Notify("Saved", "slot 1");
            // With half-second frames, the area is still fully shown after 3.5 seconds. The next
            // frame takes one 0.1 step to 0.9, and nine more frames reach 0 and stop the timer.
            RunFrames(1, 0.5f);

            Assert.Equal(("Saved", 1.0f, 0.5f, 0.5f), (scene.Hud.NotificationHUD.text, scene.Hud.NotificationAreaUIGroup.alpha, scene.Hud.HealthBarLR.value, scene.Hud.HealthBarRL.value));
            RunFrames(6, 0.5f);
            Assert.Equal(1.0f, scene.Hud.NotificationAreaUIGroup.alpha);
            RunFrames(1, 0.5f);
            // Precision is needed because the float alpha, widened to double, is not exactly 0.9.
            Assert.Equal(0.9f, scene.Hud.NotificationAreaUIGroup.alpha, 3);
            RunFrames(9, 0.5f);
            Assert.Equal((0.0f, false), (scene.Hud.NotificationAreaUIGroup.alpha, scene.Hud.NotificationAreaUIGroupTimerActive));
        }

        [Fact]
        public void BigNotificationFillsTheTitleAndDebugOnlyLogs()
        {
            var scene = StartScene();
            // Alpha is zeroed first, so the expected 1.0 proves the big notification raised it.
            scene.Hud.BigNotificationUIGroup.alpha = 0.0f;
            scene.Notifications.Notify("Quest", "Begun", bigNotification: true);
            scene.Notifications.Notify("Trace", debug: true);
            RunFrames(1);

            Assert.Equal(("Quest", "Begun", 1.0f, ""), (scene.Hud.BigNotificationHeaderHUD.text, scene.Hud.BigNotificationSubheaderHUD.text, scene.Hud.BigNotificationUIGroup.alpha, scene.Hud.NotificationHUD.text));
        }
    }
}

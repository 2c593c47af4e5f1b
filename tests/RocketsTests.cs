/*
 * Flights runs a program's Main and closes every open window whenever the message loop goes idle.
 * It names each window's outcome from the colours in its picture box image. The tests cover whole
 * missions and crash conditions, and check the arena's collision and boundary tests directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rockets;
using Xunit;

namespace Tests {
    /// <summary>
    /// Runs a program as it starts, closing each window once its flight is over, and reads
    /// the outcome from what the window shows.
    /// </summary>
    static class Flights {
        /// <summary>
        /// Each window open when Application.Idle fires is recorded and closed, so a Main that runs
        /// a message loop can return once its windows are gone. The handler is removed in finally,
        /// even if main throws, so later tests do not inherit it.
        /// </summary>
        public static List<string> Run(Action main)
        {
            List<string> outcomes = new List<string>();
            EventHandler close = (sender, e) => {
                // The open forms are copied first because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
                    outcomes.Add(Outcome(form));
                    form.Close();
                }
            };
            Application.Idle += close;
            try {
                main();
            } finally {
                Application.Idle -= close;
            }
            return outcomes;
        }

        /// <summary>
        /// The checks run in priority order. Any yellow pixel means crashed; otherwise no blue
        /// means flying; otherwise black present means landed and black absent means out of sight.
        /// For example, blue and black but no yellow gives landed.
        /// </summary>
        public static string Outcome(Form form)
        {
            Bitmap shown = (Bitmap)((PictureBox)form.Controls[0]).Image;
            if (Count(shown, Color.Yellow) > 0) return "crashed";
            if (Count(shown, Color.Blue) == 0) return "flying";
            return Count(shown, Color.Black) > 0 ? "landed" : "out of sight";
        }

        /// <summary>
        /// Pixels are compared by ARGB value because Color equality also compares named-colour
        /// state, so a pixel read back never equals Color.Yellow itself.
        /// </summary>
        static int Count(Bitmap shown, Color colour)
        {
            int found = 0;
            for (int x = 0; x < shown.Width; x++)
                for (int y = 0; y < shown.Height; y++)
                    if (shown.GetPixel(x, y).ToArgb() == colour.ToArgb()) found++;
            return found;
        }
    }

    public class RocketsTests : IDisposable {
        /// <summary>
        /// xUnit disposes this class after each test, so windows a test leaves open do not leak
        /// into the next one's OpenForms.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }

        [Fact]
        public void MissionLandsSafely()
        {
            Assert.Equal(new[] { "landed" }, Flights.Run(() => ExecuteMission.Main(new string[0])));
        }

        [Fact]
        public void LoopingFlightFliesOutOfSight()
        {
            Assert.Equal(new[] { "out of sight" }, Flights.Run(() => ExecuteMission.Main(new[] { "looping" })));
        }

        [Theory]
        [InlineData(90, 0, 600)] // tilted onto the ground
        [InlineData(0, 40, 0)]   // upright into a ceiling, not descending
        public void HittingTiltedOrNotDescendingCrashes(int turn, int thrust, int obstacleY)
        {
            SimpleArena arena = new SimpleArena(800, 800);
            arena.AddObject(new Rectangle(0, obstacleY, 800, 100));
            Rocket rocket = new Rocket(arena, 400, 400);
            rocket.TurnLeft(turn);
            rocket.EnginesOn();
            rocket.IncThrustLevel(thrust);
            rocket.Coast(20);
            // The arena's surface is a Form, so Outcome reads it like a program window.
            Assert.Equal("crashed", Flights.Outcome((Form)arena.Surface));
        }

        [Fact]
        public void CollisionIsAHitOnAnAddedObstacle()
        {
            SimpleArena arena = new SimpleArena(100, 100);
            Assert.False(arena.Collision(new Rectangle(10, 45, 5, 10)));
            arena.AddObject(new Rectangle(0, 50, 100, 50));
            // The probe spans y 45 to 55 and overlaps the obstacle starting at y 50; the next
            // probe ends at y 15.
            Assert.True(arena.Collision(new Rectangle(10, 45, 5, 10)));
            Assert.False(arena.Collision(new Rectangle(10, 10, 5, 5)));
        }

        [Fact]
        public void PartlyOutsideHasLeftTheUniverse()
        {
            SimpleArena arena = new SimpleArena(100, 100);
            // Spanning x 95 to 105 crosses the 100-wide edge, and partly outside already counts as
            // leaving.
            Assert.True(arena.LeftUniverse(new Rectangle(95, 10, 10, 5)));
            Assert.False(arena.LeftUniverse(new Rectangle(10, 10, 10, 5)));
        }
    }
}

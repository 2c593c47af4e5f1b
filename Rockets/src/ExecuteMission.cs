using System.Drawing;
namespace Rockets {
	public class ExecuteMission {
		public static void Main(string[] args) {
			// The sky and ground colours here must match the fills in Rocket, because erasing
			// redraws the old rocket line in Azure.
			Brush Sky = System.Drawing.Brushes.Azure;
			Brush Ground = System.Drawing.Brushes.Brown;
			// Set up an Arena on which to play
			// we add a Rectangle to mark the extent of the Arena
			IArena RArena = new SimpleArena(800, 800);
			// For this program we will simply be drawing the rocket
			// on a flat plane/arena.
			// So we have to set up obstacles.
			// For example, the ground is represented as a 
			// single Rectangle object added to the Arena.
			RArena.AddObject(new Rectangle(0, 600, 800, 200));
			// 800x600 "Sky" rectangle painted on iAnimationSurface
			RArena.Surface.Canvas.FillRectangle(Sky, 0, 0, 800, 600);
			// 800x200 "Ground" rectangle painted on iAnimationSurface 
			RArena.Surface.Canvas.FillRectangle(Ground, 0, 600, 800, 200);
			// For this example, we will simply create a single rocket
			// that will be controlled by a RocketController object.
			// Rocket takes 3 arguments - arena on which to fly, and a "start" point (x, y)
			RocketController RController = new RocketController(RArena, new Rocket(RArena, 700, 600));
			if (args.Length > 0 && args[0] == "looping")
				RController = new LoopingFlight(RArena, new Rocket(RArena, 700, 600));
			// Launch and control the Rocket by manipulating its attributes
			// via the RocketController
			RController.Fly();
		}
	}
}

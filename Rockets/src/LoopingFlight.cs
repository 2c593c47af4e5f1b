namespace Rockets {
	// LoopingFlight
	// re-implements Fly
	public class LoopingFlight : RocketController {
		public LoopingFlight(IArena arena, IRocket rocket) : base(arena,rocket) {}
		public override void Fly() {  
			Rocket.EnginesOn();
			// Thrust 70 then 40, then 70 again after the 135 degree turn.
			Rocket.IncThrustLevel(60);
			Rocket.Coast(1);
			Rocket.DecThrustLevel(30);
			Rocket.TurnLeft(90);
			Rocket.Coast(1);
			Rocket.TurnLeft(90);
			Rocket.Coast(1);
			// Total turn is +45 degrees from vertical left, giving Theta of 3pi/4 before the last
			// coast.
			Rocket.TurnRight(135);	// inverted!!
			Rocket.IncThrustLevel(30);
			Rocket.Coast(5);
			// Game not fully playable until WaitForQuit
			RArena.Surface.WaitForQuit();
		} // end Fly
	}
}

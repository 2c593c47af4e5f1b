namespace Rockets{
    public partial class RocketController{
        public static void Main()
        {
            RocketController s = new RocketController();
            s.Setup();
            s.Fly();
            
        }

        public void Setup()
        { 
            // The arena, ground and rocket of ExecuteMission.Main, on an 800 x 800 SimpleArena.
            RArena = new SimpleArena();
            RArena.AddObject(new System.Drawing.Rectangle(0, 600, 800, 200));
            RArena.Surface.Canvas.FillRectangle(System.Drawing.Brushes.Azure, 0, 0, 800, 600);
            RArena.Surface.Canvas.FillRectangle(System.Drawing.Brushes.Brown, 0, 600, 800, 200);
            Rocket = new Rocket(RArena, 700, 600);
        }

        /// <summary>
        /// Constructing a controller sets nothing up; Main runs Setup then Fly, once each.
        /// </summary>
        public RocketController()
        {
        }
    }
}

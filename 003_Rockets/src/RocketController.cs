namespace Rockets{
    public class RocketController{
        public static void Main()
        {
            RocketController s = new RocketController();
            s.Setup();
            s.Fly();
            
        }

        public void Setup()
        { 
        }

        public void Fly()
        {
        }

        /// <summary>
        /// Constructing a controller already runs Setup then Fly, so Main's calls run each a second
        /// time.
        /// </summary>
        public RocketController()
        {
            Setup();
            Fly();
        }
    }
}

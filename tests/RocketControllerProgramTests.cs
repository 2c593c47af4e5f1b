extern alias Program3;
using Xunit;

namespace Tests {
    public class RocketControllerProgramTests {
        [Fact]
        public void ProgramFliesAndLandsOnce()
        {
            Assert.Equal(new[] { "landed" }, Flights.Run(() => Program3::Rockets.RocketController.Main()));
        }
    }
}

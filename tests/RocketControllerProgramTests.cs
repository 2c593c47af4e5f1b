extern alias Program3;
using Xunit;

namespace Tests {
    public class RocketControllerProgramTests {
        [Fact]
        public void ProgramFliesAndLandsTwice()
        {
            Assert.Equal(new[] { "landed", "landed" }, Flights.Run(() => Program3::Rockets.RocketController.Main()));
        }
    }
}

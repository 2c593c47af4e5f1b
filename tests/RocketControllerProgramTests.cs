/*
 * Runs the separately referenced program's Main and expects exactly one window, seen landed.
 */
extern alias RocketControllerProgram;
using Xunit;

namespace Tests {
    public class RocketControllerProgramTests {
        [Fact]
        public void ProgramFliesAndLandsOnce()
        {
            Assert.Equal(new[] { "landed" }, Flights.Run(() => RocketControllerProgram::Rockets.RocketController.Main()));
        }
    }
}

using System.Globalization;
using System.Threading;
using Ralvavik.Resources;
using Ralvavik.Sensors;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// The shipped sensor library (bin/Library/*.xml) as SensorLibrary loads it.
    /// </summary>
    public class SensorsTests
    {
        public SensorsTests()
        {
            // Translate keeps the culture of the thread that first uses it, as Program sets it.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
        }

        [Fact]
        public void UnknownDescriptionFallsBackToUnknownSensor()
        {
            SensorConfiguration sensor = SensorLibrary.LoadSensorConfiguration("NOT IN THE LIBRARY");

            Assert.Equal(0, sensor.Id);
            Assert.Equal(Translate.GetString("Sensor_Unknown"), sensor.Description);
            Assert.Empty(sensor.ParameterConfigurationList);
            Assert.Equal(9600, sensor.Bootloader.Baudrate);
        }
    }
}

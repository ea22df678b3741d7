using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Ralvavik.Calibration;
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
        public void KnownDescriptionLoadsParametersRangesAndSteps()
        {
            SensorConfiguration sensor = SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK");

            Assert.Equal(1, sensor.Id);
            Assert.Equal(57600, sensor.Bootloader.Baudrate);
            ParameterConfiguration conductivity = sensor.ParameterConfigurationList[Parameter.One];
            Assert.Equal(CalibrationType.Site, conductivity.CalibrationType);
            Assert.Equal(new[] { 3, 5 }, conductivity.RangeConfigurationList[Range.Second].StepConfigurationList.Select(x => x.Id));
            StepConfiguration standard = conductivity.RangeConfigurationList[Range.First].StepConfigurationList[1];
            Assert.Equal(Coefficient.Slope, standard.CoefficientConfiguration.Coefficient);
            Assert.Equal(1413f, standard.ReferenceConfiguration.DefaultValue);
            Assert.Equal(25f, conductivity.CompensationConfigurationList[Compensation.Temperature].DefaultValue);
            Assert.Equal(CalibrationType.Log, sensor.ParameterConfigurationList[Parameter.Zero].CalibrationType);
            Assert.True(sensor.ParameterConfigurationList[Parameter.Zero].IsEditable);
            Assert.Equal(0x6F, sensor.ParameterConfigurationList[(Parameter)5].extendedConfiguration.statusAdress);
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

        [Fact]
        public void ParameterNameFollowsFirmwareVersion()
        {
            ParameterConfiguration conductivity = SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK").ParameterConfigurationList[Parameter.One];

            // As the presenters pick it: the newest name not above Firmware.Revision.
            Func<string, string> name = firmware => conductivity.NameList[conductivity.NameList.Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key)];

            Assert.Equal(Translate.GetString("Param_Conductivity"), name("1.02.00"));
            Assert.Equal(Translate.GetString("Param_SpecificConductivity"), name("1.05.00"));
            Assert.NotEqual(name("1.02.00"), name("1.05.00"));
        }
    }
}

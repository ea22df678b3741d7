namespace Ralvavik.Calibration.Main
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ralvavik.Calibration;
    using Ralvavik.Common;
    using Ralvavik.Resources;
    using Ralvavik.Sensors;

    #endregion

    /// <summary>
    /// It's the <c>Bootloader</c> class
    /// </summary>
    public class Bootloader
    {
        #region Private Members

        /// <summary>
        /// The two digits format used to display the remaining time
        /// </summary>
        private const string Zero = "00";

        /// <summary>
        /// The calibration module to communicate with the sensor
        /// </summary>
        private Calibration calibration;

        /// <summary>
        /// The current sensor
        /// </summary>
        private Sensor currentSensor;

        /// <summary>
        /// The falllback step in order to avoid do not start from the beggining if a step failed
        /// </summary>
        private BootloaderStep fallBackStep;

        #endregion

        /// <summary>
        /// Occurs when an error is raised during a bootload step.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccured;

        #region C'Tors

        /// <summary>
        /// Starts at the first step with no sensor; Bootload must be given a sensor on the first
        /// call, otherwise it returns false.
        /// </summary>
        public Bootloader(Calibration calibration)
        {
            this.calibration = calibration;
            this.currentSensor = null;
            // A fresh instance always runs the whole sequence; later calls resume at the step that
            // last failed.
            this.fallBackStep = BootloaderStep.checkAndEraseBootload;
        }

        #endregion

        #region Bootloader steps and Enums

        /// <summary>
        /// The step involved in a bootloading operation
        /// </summary>
        private enum BootloaderStep
        {
            // Extract the header to check if CalSens matches, if yes erase bootload memory.
            checkAndEraseBootload,

            // Extract all the bootload lines to write the bootload on the sensor.
            loadNewBootload,

            // Erase the application memory.
            eraseApplication,

            // Extract all the application lines exclusively to write the application on the sensor  no modification done on the sensor at the end of this step.
            loadNewApplication,

            // This step confirm via the command 167 to the sensor that all is fine, if not the sensor fallback to normal mode.
            finaliseBootload,
        }

        /// <summary>
        /// Extracts the header to check if CalSens matches, if yes erases the bootload memory.
        /// </summary>
        /// <param name="filePath">
        /// The file Path.
        /// </param>
        /// <returns>
        /// The result of the step in a boolean
        /// </returns>
        private bool checkAndEraseBootload(string filePath)
        {
            // Only the file header is read here; the check against the sensor and the erase are
            // both done inside CheckBootloadHeader.
            IEnumerable<string> headerRawData = A43Reader.ExtractHeaderLines(filePath);
            bool success = this.calibration.CheckBootloadHeader(this.currentSensor.Address, headerRawData);

            return success;
        }

        /// <summary>
        /// Extracts all the bootload lines in order to write the bootload on the sensor.
        /// </summary>
        /// <param name="filePath">
        ///     The file Path.
        /// </param>
        /// <returns>
        /// The result of the step in a boolean
        /// </returns>
        private bool loadNewBootload(string filePath)
        {
            bool success = false;
            var configuration = SensorLibrary.LoadSensorConfiguration(this.currentSensor.StringId);
            // The end address is passed as four uppercase hex digits, for example 0x1F00 becomes
            // "1F00".
            string bootloaderEndAddress = configuration.Bootloader.BootloaderEndAddress.ToString("X4");

            var progressableForm = FactoryProvider.ViewFactory.CreateDefaultProgressForm();
            progressableForm.SetTitle(Translate.Main_SendBootLinesMessage);
            var progressManager = new ProgressManager(progressableForm);
            progressManager.ErrorOccurred += (x, y) => this.OnError(y);
            progressManager.Run(() =>
                {
                    var i = 0;
                    double sumLoadDelay = 0;
                    var loadStartTime = DateTime.Now;
                    progressManager.ReportProgress(i);
                    // Only the lines up to the bootloader end address are taken. An empty set
                    // leaves success false, and the step fails.
                    var bytesLines = A43Reader.ExtractBootLines(filePath, bootloaderEndAddress);
                    progressManager.Maximum = bytesLines.Count();
                    foreach (string rawBootByte in bytesLines)
                    {         
                        success = this.calibration.WriteBootLine(this.currentSensor.Address, rawBootByte);
                        var delay = (DateTime.Now - loadStartTime);
                        loadStartTime = DateTime.Now;
                        sumLoadDelay = sumLoadDelay + delay.TotalMilliseconds;

                        // Remaining time is the mean time per line so far multiplied by the lines
                        // still to send. For example, 50 ms per line with 400 lines left gives 20
                        // s.
                        TimeSpan timeBeforeLoadEnds = TimeSpan.FromMilliseconds(((sumLoadDelay / (i + 1) * (progressManager.Maximum - i))));

                        progressManager.ReportProgress(++i);
                        progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, timeBeforeLoadEnds.Hours.ToString(Zero), timeBeforeLoadEnds.Minutes.ToString(Zero), timeBeforeLoadEnds.Seconds.ToString(Zero)));

                        // Progress is reported before the break, so the bar also counts the line
                        // that failed.
                        if (!success) { break; }
                    }

                    if (success)
                        Log.Write(string.Format("Bootload: {0} header lines written on {1}", i - 1, bytesLines.Count()));
                });

            return success;
        }

        /// <summary>
        /// Erases the actual application in order to tell the sensor to load a new one.
        /// </summary>
        /// <returns>
        /// The result of the step in a boolean
        /// </returns>
        private bool eraseApplication()
        {
            bool success = false;
            var config = SensorLibrary.LoadSensorConfiguration(this.currentSensor.StringId);
            int msToWaitBeforeEraseEnds = config.Bootloader.TimeToEraseMemory;

            var progressableForm = FactoryProvider.ViewFactory.CreateDefaultProgressForm();
            progressableForm.SetTitle(Translate.Main_SendEraseMemoryMessage);
            var progressManager = new ProgressManager(progressableForm);
            progressManager.ErrorOccurred += (x, y) => this.OnError(y);
            progressManager.Run(() =>
                {
                    var i = 0;
                    progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, Zero, Zero, Zero));
                    progressManager.ReportProgress(i);
                    // One progress tick stands for 10 ms of waiting, so 3000 ms gives a maximum of
                    // 150.
                    progressManager.Maximum = msToWaitBeforeEraseEnds / 10;
                    // The erase command is sent once. The loop below only waits the configured
                    // erase time, and it waits even if the command failed.
                    success = this.calibration.InitialiseBootload(this.currentSensor.Address);

                    // j is a short, so the loop counts correctly only while TimeToEraseMemory
                    // stays within the range of a short.
                    for (short j = 0; j < msToWaitBeforeEraseEnds; j += 10)
                    {
                        System.Threading.Thread.Sleep(10);
                        TimeSpan timeBeforeEraseEnds = TimeSpan.FromMilliseconds(((msToWaitBeforeEraseEnds - j)));
                        progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, timeBeforeEraseEnds.Hours.ToString(Zero), timeBeforeEraseEnds.Minutes.ToString(Zero), timeBeforeEraseEnds.Seconds.ToString(Zero)));
                        progressManager.ReportProgress(++i);
                    }
                });

            return success;
        }

        /// <summary>
        /// Extracts all the application lines in order to write all the application on the sensor.
        /// </summary>
        /// <param name="filePath">
        ///     The file path.
        /// </param>
        /// <returns>
        /// The result of the step in a boolean
        /// </returns>
        private bool loadNewApplication(string filePath)
        {
            bool success = false;
            var configuration = SensorLibrary.LoadSensorConfiguration(this.currentSensor.StringId);
            string bootloaderEndAddress = configuration.Bootloader.BootloaderEndAddress.ToString("X4");

            var progressableForm = FactoryProvider.ViewFactory.CreateDefaultProgressForm();
            progressableForm.SetTitle(Translate.Main_BootLoadInProgress);
            var progressManager = new ProgressManager(progressableForm);
            progressManager.ErrorOccurred += (x, y) => this.OnError(y);
            progressManager.Run(() =>
                {
                    var i = 0;
                    progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, Zero, Zero, Zero));
                    progressManager.ReportProgress(i);
                    // Takes the lines from past the bootloader end address, so the bootloader
                    // region written in the earlier step is not sent again.
                    var bytesLines = A43Reader.ExtractApplicationLines(filePath, bootloaderEndAddress);
                    progressManager.Maximum = bytesLines.Count();
                    bool cancel = false;
                    double sumLoadDelay = 0;
                    var loadStartTime = DateTime.Now;

                    foreach (string rawMemByte in bytesLines)
                    {
                        // The sensor can ask to cancel through the out flag. Cancelling stops the
                        // loop, but success keeps the value of the last write.
                        success = this.calibration.WriteApplicationLine(this.currentSensor.Address, rawMemByte, out cancel);
                        var delay = (DateTime.Now - loadStartTime);
                        loadStartTime = DateTime.Now;
                        sumLoadDelay += delay.TotalMilliseconds;
                        
                        var timeBeforeLoadEnds = TimeSpan.FromMilliseconds(((sumLoadDelay / (i + 1) * (progressManager.Maximum - i))));

                        progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, timeBeforeLoadEnds.Hours.ToString(Zero), timeBeforeLoadEnds.Minutes.ToString(Zero), timeBeforeLoadEnds.Seconds.ToString(Zero)));
                        progressManager.ReportProgress(++i);

                        if (!success || cancel)
                        {
                            break;
                        }
                    }

                    if (success)
                        Log.Write(string.Format("Bootload: {0} application lines written on {1}", i - 1, bytesLines.Count()));
                });
           
            return success;
        }

        /// <summary>
        /// Confirms the end of the bootload to the sensor.
        /// </summary>
        /// <returns>
        /// The result of the step in a boolean
        /// </returns>
        private bool finaliseBootload()
        {
            bool success = false;
            var progressableForm = FactoryProvider.ViewFactory.CreateDefaultProgressForm();
            progressableForm.SetTitle(Translate.Main_SendResetBootLoadMessage);
            var progressManager = new ProgressManager(progressableForm);
            progressManager.ErrorOccurred += (x, y) => this.OnError(y);
            progressManager.Run(() =>
                {
                    var i = 0;
                    progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, Zero, Zero, Zero));
                    progressManager.ReportProgress(i);
                    progressManager.Maximum = 200;
                    // Waits 2 s before the confirmation command is sent, then counts down 2 s
                    // more, which is 200 ticks of 10 ms.
                    System.Threading.Thread.Sleep(2000);
                    success = this.calibration.FinaliseBootload(this.currentSensor.Address);
                    
                    for (short j = 0; j < 2000; j += 10) 
                    {
                        System.Threading.Thread.Sleep(10);
                        TimeSpan timeBeforeFinalisationEnds = TimeSpan.FromMilliseconds(((2000 - j)));
                        progressManager.UpdateMessage(string.Format(Translate.Main_SendApplicationLinesMessage, timeBeforeFinalisationEnds.Hours.ToString(Zero), timeBeforeFinalisationEnds.Minutes.ToString(Zero), timeBeforeFinalisationEnds.Seconds.ToString(Zero)));
                        progressManager.ReportProgress(++i);
                    }
                });

            return success;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// It's the steps process to bootload properly a sensor
        /// </summary>
        /// <param name="sensor">
        /// The <c>Sensor</c> to bootload
        /// </param>
        /// <param name="filePath">
        /// The path for the file to load on the sensor
        /// </param>
        /// <returns>
        /// The <c>Sensor</c> bootload result in a boolean
        /// </returns>
        public bool Bootload(Sensor sensor, string filePath)
        {
            bool success = false;

            // If the sensor is not null then we replace the currentsensor
            if (sensor != null)
                this.currentSensor = sensor;

            // If the currentSensor is still null then I stop the interactions and return false
            if (this.currentSensor == null)
                return false;

            // Each block below runs only if the previous one set fallBackStep to its step, so one
            // call can run every remaining step in order. A failure leaves fallBackStep at the
            // failed step for the next call.
            if (this.fallBackStep == BootloaderStep.checkAndEraseBootload)
            {
                success = this.checkAndEraseBootload(filePath);
                if (success)
                {
                    Log.Write("Bootload: header checking/erasing ok");
                    success = this.loadNewBootload(filePath);
                }
                // The stage advances only after both the header check and the bootload write
                // succeed, so a failure in either repeats the header check on the next call.
                if (success)
                    this.fallBackStep = BootloaderStep.eraseApplication;
            }

            if (this.fallBackStep == BootloaderStep.eraseApplication)
            {
                Log.Write("Bootload: Bootloader loaded ok");
                success = this.eraseApplication();
                if (success)
                    this.fallBackStep = BootloaderStep.loadNewApplication;
            }

            if (this.fallBackStep == BootloaderStep.loadNewApplication)
            {
                Log.Write("Bootload: memory erased ok");
                var config = SensorLibrary.LoadSensorConfiguration(this.currentSensor.StringId);
                int bootBaudrate = config.Bootloader.Baudrate;
                // Application lines are sent at the bootloader baud rate from the sensor
                // configuration. The port is set back to 9600 afterwards whether or not the load
                // succeeded.
                this.calibration.ChangePortBaudrate(bootBaudrate);
                success = this.loadNewApplication(filePath);
                this.calibration.ChangePortBaudrate(9600);
                if (success)
                    this.fallBackStep = BootloaderStep.finaliseBootload;
            }

            if (this.fallBackStep == BootloaderStep.finaliseBootload)
            {
                Log.Write("Bootload: Application loaded ok");
                success = this.finaliseBootload();
                // After a full success the next call starts over with the header check, so the
                // same instance can bootload another sensor.
                if (success)
                    this.fallBackStep = BootloaderStep.checkAndEraseBootload;
            }

            // Holds the result of the last step that ran. When a step fails, the later steps are
            // skipped and false is returned.
            return success;
        }
        #endregion

        #region Event Methods

        /// <summary>
        /// The on error call event.
        /// </summary>
        /// <param name="error">
        /// The error.
        /// </param>
        private void OnError(ErrorEventArgs error)
        {
            // Copying the handler is skipped, so this relies on no one unsubscribing between the
            // null test and the call.
            if (this.ErrorOccured != null)
            {
                this.ErrorOccured(this, error);
            }
        }

        #endregion
    }
}

/*
 * Loads sensor definitions on demand from several XML library files in a folder beside the
 * executing assembly, and keeps every object it builds in static cache lists for the rest of the
 * process. LoadSensorConfiguration is the public entry point. It reads one sensor entry and, for
 * each parameter child, calls LoadParameterConfiguration, which pulls information, compensation
 * and range entries; each range in turn pulls its step entries. Every loader checks its own cache
 * before opening its file, so an entry is parsed once and later callers receive the same instance.
 * Serial numbers are read eagerly, when the static fields are initialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;
using Ralvavik.Calibration;
using Ralvavik.Resources;
using System.Collections.ObjectModel;
using Ralvavik.Sensors.Properties;

namespace Ralvavik.Sensors
{
    /// <summary>
    /// Sensor library
    /// </summary>
    public static class SensorLibrary
    {
        /// <summary>
        /// List of sensors read from the sensor library
        /// </summary>
        private static List<SensorConfiguration> sensorLibrary = new List<SensorConfiguration>();
        /// <summary>
        /// List of parameters read from the parameter library
        /// </summary>
        private static List<ParameterConfiguration> parameterLibrary = new List<ParameterConfiguration>();
        /// <summary>
        /// List of compensations read from the compensation library
        /// </summary>
        private static List<CompensationConfiguration> compensationLibrary = new List<CompensationConfiguration>();
        /// <summary>
        /// List of informations read from the information library
        /// </summary>
        private static List<InformationConfiguration> informationLibrary = new List<InformationConfiguration>();
        /// <summary>
        /// List of ranges read from the range library
        /// </summary>
        private static List<RangeConfiguration> rangeLibrary = new List<RangeConfiguration>();
        /// <summary>
        /// List of steps read from the step library
        /// </summary>
        private static List<StepConfiguration> stepLibrary = new List<StepConfiguration>();
        /// <summary>
        /// List of serial numbers read from xml documents
        /// </summary>
        private static List<string> serialNumberList = LoadSerialNumbers();

        /// <summary>
        /// List of serial numbers read from the sensor library
        /// </summary>
        public static ReadOnlyCollection<string> SerialNumberList
        {
            // The list is filled once by LoadSerialNumbers during static initialization, so this
            // wrapper only stops callers from changing it. It holds the Value attributes in file
            // order, including null for a SerialNumber element without that attribute.
            get { return serialNumberList.AsReadOnly(); }
        }

        /// <summary>
        /// List of parameters read from the parameter library
        /// </summary>
        public static ReadOnlyCollection<ParameterConfiguration> ParameterConfigurationList
        {
            // AsReadOnly wraps the live list rather than copying it, so a collection obtained here
            // also shows parameter configurations cached by later LoadSensorConfiguration calls.
            // It is empty until the first sensor has been loaded.
            get { return parameterLibrary.AsReadOnly(); }
        }

        /// <summary>
        /// Load a sensor configuration from the sensor library
        /// </summary>
        /// <param name="stringId">The stringId of the sensor, which is read from the sensor</param>
        /// <returns>The sensor configuration</returns>
        public static SensorConfiguration LoadSensorConfiguration(string stringId)
        {
            // Cache lookup by the requested id; on a hit the else branch returns the stored
            // instance and no file is read. The StringId compared here is the id the caller asked
            // for when the entry was created, not necessarily the Description matched in the file.
            if (sensorLibrary.Where(x => x.StringId == stringId).Count() == 0)
            {
                string name = string.Empty;
                int id = 0;
                // Keys are the enum values cast from each child's Number or Id attribute.
                // Dictionary.Add below throws ArgumentException if a sensor lists the same key
                // twice, and because caching happens only at the end, nothing is stored and the
                // next call rereads the file.
                IDictionary<Parameter, ParameterConfiguration> ParameterConfigurations = new Dictionary<Parameter, ParameterConfiguration>();
                // Each user setting maps to an ordered list of (version, (text, value)) pairs: an
                // optional header pair for the setting itself, followed by one pair per Bit child.
                IDictionary<UserSetting, List<KeyValuePair<Version, KeyValuePair<string, string>>>> UserSettingConfigurations = new Dictionary<UserSetting, List<KeyValuePair<Version, KeyValuePair<string, string>>>>();
                // Each special function maps to a single (version, translated name) pair, so a
                // second element with the same Id makes Add throw.
                IDictionary<SpecialFunction, KeyValuePair<Version, string>> SpecialFuncionConfigurations = new Dictionary<SpecialFunction, KeyValuePair<Version, string>>();

                // Fallback bootloader values (baud rate 9600, end address 0x1a00, erase time 3000)
                // are kept when the sensor has no Bootloader element, and per field when an
                // attribute cannot be parsed.
                BootloaderConfiguration bootloaderConfiguration = new BootloaderConfiguration(9600, 0x1a00, 3000);
                // The path is the assembly's folder, a separator, then LibraryPath, the library
                // file name and LibraryExtension joined with nothing in between, so any separator
                // after LibraryPath has to be part of the settings values. Setting XmlResolver to
                // null stops the reader from resolving external DTDs or entities.
                using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.SensorLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
                {
                    // Forward scan to the first matching Sensor element. The break leaves the
                    // reader positioned on that element, which is what ReadSubtree below starts
                    // from.
                    while (reader.Read())
                    {
                        // An element matches when its Description equals the requested id or
                        // equals the literal "Unknown sensor", whichever comes first in file
                        // order. For example, asking for an id that no entry describes falls
                        // through to the "Unknown sensor" entry, and that entry's data is then
                        // cached under the requested id.
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Sensor
                            && (reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Description) == stringId || "Unknown sensor" == reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Description)))
                        {
                            // The display name comes from translating the element's StringId
                            // attribute, while the Description attribute is what identifies the
                            // sensor.
                            name = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                            break;
                        }
                    }
                    // The subtree reader shares its position with the outer reader, which is why
                    // the loop body below inspects reader rather than subtree: each subtree.Read()
                    // moves both.
                    XmlReader subtree = reader.ReadSubtree();
                    // The first Read positions the subtree on the Sensor element itself, so the Id
                    // parsed next is the sensor's own attribute. Int32.Parse throws if that
                    // attribute is absent or not an integer.
                    subtree.Read();
                    id = Int32.Parse(subtree.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                    // Walks every descendant of the matched Sensor element depth first. The
                    // subtree ends at the Sensor's closing tag, so children of later sensors are
                    // never read.
                    while (subtree.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // The three attributes are parsed in separate try blocks, so one bad
                            // value keeps only that field's default. For Baudrate and
                            // TimeToEraseMemory an absent attribute gives Int32.Parse a null,
                            // which throws and is swallowed.
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Bootloader)
                            {
                                try
                                {
                                    bootloaderConfiguration.Baudrate = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Baudrate));
                                }
                                catch
                                { }
                                try
                                {
                                    // Parsed as base 16, so "1A00" or "1a00" gives 6656, the same
                                    // as the default. Unlike Int32.Parse, Convert returns 0 for a
                                    // null string, so a Bootloader element without this attribute
                                    // sets the end address to 0 instead of keeping 0x1a00. A
                                    // malformed hex string still throws and keeps the default.
                                    bootloaderConfiguration.BootloaderEndAddress = Convert.ToInt32(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.BootloaderEndAddress), 16);
                                }
                                catch
                                { }
                                try
                                {
                                    bootloaderConfiguration.TimeToEraseMemory = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.TimeToEraseMemory));
                                }
                                catch
                                { }
                            }
                            // Each Parameter child links a parameter-library entry (its Id) to the
                            // enum slot it fills on this sensor (its Number).
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Parameter)
                            {
                                // Id, Number and IsCalibratable are required. A missing or
                                // malformed value throws here and aborts the whole sensor load,
                                // unlike the optional flags that follow.
                                int paramID = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                Parameter param = (Parameter)Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Number));
                                bool isCalibratable = bool.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.IsCalibratable));
                                // The optional IsEditable, Extended and ComplementParam attributes
                                // fall back to false, false and -1 when they are absent or
                                // unparsable.
                                bool isEditable = false;
                                try
                                {
                                    isEditable = bool.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.IsEditable));
                                }
                                catch { }
                                bool isExtended = false;
                                try
                                {
                                    isExtended = bool.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Extended));
                                }
                                catch { }
                                int complementParam = -1;
                                try
                                {
                                    complementParam = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.ComplementParam));
                                }
                                catch { }
                                // The cached instance is shared by every sensor using the same id
                                // and flags, so sensors that differ in a flag get instances of
                                // their own.
                                ParameterConfiguration pc = LoadParameterConfiguration(paramID, isCalibratable, isEditable, isExtended, complementParam);
                                // Throws ArgumentException if two Parameter children of this
                                // sensor share the same Number.
                                ParameterConfigurations.Add(param, pc);
                            }
                            // A user setting produces a list that mixes an optional header pair
                            // for the setting with one pair per Bit child, kept in document order.
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.UserSetting)
                            {
                                List<KeyValuePair<Version, KeyValuePair<string, string>>> userSettingList = new List<KeyValuePair<Version, KeyValuePair<string, string>>>();
                                KeyValuePair<string, string> userSetting;

                                // Id becomes the UserSetting key and must parse. The Version, unit
                                // and StringId attributes are all optional.
                                int userSettingId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                string version = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Version);
                                string unit = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.UnitAttribute);
                                string comment = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId);

                                // A missing or empty version is treated as 0.0.0. Version.Parse
                                // needs at least major.minor, so a value such as "2" throws
                                // FormatException.
                                if (string.IsNullOrEmpty(version))
                                {
                                    version = "0.0.0";
                                }
                                
                                // The unit is translated only when it has text. It stays null when
                                // the attribute is absent and empty when the attribute is empty.
                                if (!string.IsNullOrEmpty(unit))
                                {
                                    unit = Translate.GetString(unit);
                                }

                                // Without a StringId no header pair is added, and the list holds
                                // only Bit entries.
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    // In the header pair the value slot carries the translated
                                    // unit, whereas in Bit pairs the same slot carries the bit's
                                    // Id text. The meaning of the second value therefore depends
                                    // on which kind of pair it is.
                                    userSetting = new KeyValuePair<string, string>(Translate.GetString(comment), unit);
                                    userSettingList.Add(new KeyValuePair<Version, KeyValuePair<string, string>>(Version.Parse(version), userSetting));
                                }
                                
                                // Disposing this nested subtree reader at the end of the using
                                // moves the outer reader to the UserSetting end tag. The outer
                                // loop then resumes after the bits instead of visiting them again.
                                using (XmlReader userSettingSubtree = reader.ReadSubtree())
                                {
                                    while (userSettingSubtree.Read())
                                    {
                                        if (userSettingSubtree.NodeType == XmlNodeType.Element
                                            && userSettingSubtree.Name == Ralvavik.Sensors.Properties.Settings.Default.Bit)
                                        {
                                            // Read from the outer reader, which sits on the same
                                            // Bit element as the nested subtree, so this is the
                                            // Bit's Id attribute kept as raw text rather than
                                            // parsed.
                                            string bitValue = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id);
                                            string bitVersion = userSettingSubtree.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Version);
                                            if (string.IsNullOrEmpty(bitVersion))
                                            {
                                                bitVersion = "0.0.0";
                                            }
                                            // Each Bit pair holds the bit's translated StringId
                                            // and its Id text, tagged with the bit's own version.
                                            // Like the header, that version defaults to 0.0.0.
                                            userSetting = new KeyValuePair<string, string>(Translate.GetString(userSettingSubtree.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId)),
                                                    bitValue);
                                            userSettingList.Add(new KeyValuePair<Version, KeyValuePair<string, string>>(Version.Parse(bitVersion), userSetting));
                                        }
                                    }
                                }

                                // The list is added even when it is empty. A repeated UserSetting
                                // Id throws ArgumentException.
                                UserSettingConfigurations.Add((UserSetting)userSettingId, userSettingList);
                            }
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.SpecialFunction)
                            {
                                int specialFunctionId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                string version = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Version);
                                if (string.IsNullOrEmpty(version))
                                {
                                    version = "0.0.0";
                                }
                                
                                // The name is translated from StringId and stored with the parsed
                                // version. Version.Parse has the same major.minor requirement as
                                // for user settings.
                                string specialFunctionName = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                                SpecialFuncionConfigurations.Add((SpecialFunction)specialFunctionId, new KeyValuePair<Version,string>(Version.Parse(version), specialFunctionName));
                            }
                        }
                    }
                    subtree.Close();
                    reader.Close();
                }
                // The configuration stores the requested stringId, not the matched Description. A
                // sensor served by the "Unknown sensor" fallback is therefore cached, and later
                // found, under the id the caller asked for.
                SensorConfiguration sensorconfiguration = new SensorConfiguration(id, stringId, name, ParameterConfigurations, UserSettingConfigurations, SpecialFuncionConfigurations, bootloaderConfiguration);
                // Cached only after every child has been parsed. An exception anywhere above
                // leaves the cache unchanged.
                sensorLibrary.Add(sensorconfiguration);
                return sensorconfiguration;
            }
            else
            {
                // On a cache hit, FirstOrDefault returns the instance stored by the earlier load,
                // so repeated calls for one id share a single object.
                return sensorLibrary.Where(x => x.StringId == stringId).FirstOrDefault<SensorConfiguration>();
            }
        }

        /// <summary>
        /// Loads a parameter configuration from the parameter library
        /// </summary>
        /// <param name="id">Parameter configuration id</param>
        /// <param name="isCalibratable">true if the parameter is calibratable; otherwise, false.</param>
        /// <param name="isEditable">true if the sensor lets the parameter's coefficients be edited; otherwise, false.</param>
        /// <param name="isExtended">true if the sensor reads the parameter as an extended one; otherwise, false.</param>
        /// <param name="complementParam">The sensor's complementary parameter, or -1 for none.</param>
        /// <returns>Returns the parameter configuration</returns>
        private static ParameterConfiguration LoadParameterConfiguration(int id, bool isCalibratable, bool isEditable, bool isExtended, int complementParam)
        {
            // Parameters are cached by id and the sensor's flags together, so the same id can have
            // several cached instances.
            if (parameterLibrary.Where(x => x.Id == id && x.IsCalibratable == isCalibratable && x.IsEditable == isEditable && x.Extended == isExtended && x.ComplementParam == complementParam).Count() == 0)
            {
                // Log is the calibration type used when the parameter entry has no CalibrationType
                // child.
                CalibrationType calibrationType = CalibrationType.Log;
                IDictionary<Version, string> name = new Dictionary<Version, string>();
                IDictionary<MeasureStatus, InformationConfiguration> InformationConfigurations = new Dictionary<MeasureStatus, InformationConfiguration>();
                IDictionary<Compensation, CompensationConfiguration> CompensationConfigurations = new Dictionary<Compensation, CompensationConfiguration>();
                IDictionary<Range, RangeConfiguration> RangeConfigurations = new Dictionary<Range, RangeConfiguration>();
                // Stays null unless the entry has an Extended child, and it is assigned to the
                // result only in that case.
                ExtendedParameterConfiguration extendedConfiguration = null;

                // Same path layout as the sensor library, with ParameterLibrary as the file name.
                using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.ParameterLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        // The Id attribute is compared as text against id.ToString(), so an entry
                        // written as "07" or " 7" does not match id 7.
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Parameter
                            && reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id) == id.ToString())
                        {
                            break;
                        }
                    }
                    // As in the sensor loader, the subtree shares its position with reader, so the
                    // branches below test reader.
                    XmlReader subtree = reader.ReadSubtree();
                    while (subtree.Read())
                    {
                        // In the else-if chain each element takes at most one branch, and
                        // unrecognized elements are skipped.
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Information)
                            {
                                // Id selects the information-library entry, and Number is the
                                // MeasureStatus that entry describes for this parameter.
                                int informationId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                int status = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Number));

                                InformationConfigurations.Add((MeasureStatus)status, LoadInformationConfiguration(informationId));
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Compensation)
                            {
                                int compensationId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                int compensation = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Number));
                                // Number is a bit position turned into a flag value that starts at
                                // 16: Number 0 gives 2^0*16 = 16, 1 gives 32, and 3 gives 2^3*16 =
                                // 128. The double result is truncated to int before the enum cast.
                                Compensation comp = (Compensation)(int)(Math.Pow(2.0, compensation) * 16.0);

                                CompensationConfigurations.Add(comp, LoadCompensationConfiguration(compensationId));
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Range)
                            {
                                int rangeId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                int range = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Number));

                                // Ranges are cached by their own id, so parameters sharing a range
                                // id get the same RangeConfiguration and step objects.
                                RangeConfigurations.Add((Range)range, LoadRangeConfiguration(rangeId));
                            }

                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Name)
                            {
                                string nameId = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId);
                                string version = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Version);
                                if (string.IsNullOrEmpty(version))
                                {
                                    version = "0.0.0";
                                }
                                // Names are keyed by version, defaulting to 0.0.0. Two Name
                                // children with the same version, or both without one, make Add
                                // throw ArgumentException.
                                name.Add(Version.Parse(version) ,Translate.GetString(nameId));
                            }

                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.CalibrationType)
                            {
                                int calibrationTypeId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                // A later CalibrationType child overrides an earlier one. The cast
                                // does not check that the id is a defined CalibrationType value.
                                calibrationType = (CalibrationType)calibrationTypeId;
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Extended)
                            {
                                // Both addresses are hex strings held in 16 bits, so "FFFF" gives
                                // 65535 and a larger value throws OverflowException. Convert
                                // returns 0 for an absent attribute. The same setting name serves
                                // here as an element name and in the sensor library as a flag
                                // attribute.
                                UInt16 valueadress = Convert.ToUInt16(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.ValueAdress), 16);
                                UInt16 statusadress = Convert.ToUInt16(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StatusAdress), 16);
                                string description = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Description);
                                IDictionary<Version, string> unit = new Dictionary<Version, string>();
                                // The nested subtree collects versioned units from ExtendedUnit
                                // children; a repeated version throws on Add. Disposing the
                                // subtree moves the outer reader to the Extended end tag, so the
                                // outer loop does not see those children again.
                                using (XmlReader extendedSubtree = reader.ReadSubtree())
                                {
                                    while (extendedSubtree.Read())
                                    {
                                        if (extendedSubtree.NodeType == XmlNodeType.Element
                                            && extendedSubtree.Name == Ralvavik.Sensors.Properties.Settings.Default.ExtendedUnit)
                                        {
                                            string extendedUnit = extendedSubtree.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.UnitAttribute);
                                            string version = extendedSubtree.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Version);
                                            if (string.IsNullOrEmpty(version))
                                            {
                                                version = "0.0.0";
                                            }
                                            unit.Add(Version.Parse(version), extendedUnit);
                                        }
                                    }
                                }
                                // If a parameter entry has several Extended children, the last one
                                // wins.
                                extendedConfiguration = new ExtendedParameterConfiguration(valueadress, statusadress, unit, description);
                            }
                        }
                    }
                    subtree.Close();
                    reader.Close();
                }
                // The four standard statuses are added from information ids 0 to 3 to every
                // parameter this loader builds. If the entry already had an Information child
                // whose Number maps to one of these statuses, Add throws ArgumentException.
                InformationConfigurations.Add(MeasureStatus.Ok, LoadInformationConfiguration(0));
                InformationConfigurations.Add(MeasureStatus.NotAvailable, LoadInformationConfiguration(1));
                InformationConfigurations.Add(MeasureStatus.OffLimits, LoadInformationConfiguration(2));
                InformationConfigurations.Add(MeasureStatus.NoStability, LoadInformationConfiguration(3));
                // The constructor takes no editable, extended or complement values, so they are
                // assigned right after it. They must equal the arguments, because the cache lookup
                // compares exactly these properties.
                ParameterConfiguration parameterConfiguration = new ParameterConfiguration(id, name, calibrationType, isCalibratable, InformationConfigurations, CompensationConfigurations, RangeConfigurations);
                if (extendedConfiguration != null)
                {
                    parameterConfiguration.extendedConfiguration = extendedConfiguration;
                }
                parameterConfiguration.IsEditable = isEditable;
                parameterConfiguration.Extended = isExtended;
                parameterConfiguration.ComplementParam = complementParam;
                // Cached only after the entry and all of its information, compensation and range
                // children have loaded without error.
                parameterLibrary.Add(parameterConfiguration);
                return parameterConfiguration;
            }
            else
            {
                // On a cache hit, the same five-part match as in the check above finds the stored
                // instance.
                return parameterLibrary.Where(x => x.Id == id && x.IsCalibratable == isCalibratable && x.IsEditable == isEditable && x.Extended == isExtended && x.ComplementParam == complementParam).FirstOrDefault<ParameterConfiguration>();
            }
        }

        /// <summary>
        /// Load a compensation configuration from the compensation library
        /// </summary>
        /// <param name="id">The compensation configuration id</param>
        /// <returns>The compensation configuration</returns>
        private static CompensationConfiguration LoadCompensationConfiguration(int id)
        {
            // Compensations are cached by id alone, so every parameter referring to the same
            // compensation id shares one instance.
            if (compensationLibrary.Where(x => x.Id == id).Count() == 0)
            {
                string comment = string.Empty;
                string unit = string.Empty;
                // Defaults apply when the entry lacks a Comment, Unit or DefaultValue child: empty
                // comment and unit, and a value of 0.
                float defaultValue = 0;

                // Same path layout as the other libraries, with CompensationLibrary as the file
                // name.
                using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.CompensationLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        // Id is matched as text, as in the other loaders.
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Compensation
                            && reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id) == id.ToString())
                        {
                            break;
                        }
                    }
                    XmlReader subtree = reader.ReadSubtree();
                    while (subtree.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Comment)
                            {
                                comment = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Unit)
                            {
                                // The unit is the element's text content, not an attribute.
                                // ReadElementContentAsString moves the shared reader past the Unit
                                // end tag.
                                unit = reader.ReadElementContentAsString();
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.DefaultValue)
                            {
                                // The content is parsed with XML number rules regardless of the
                                // current culture, so "1.5" parses and "1,5" throws.
                                defaultValue = reader.ReadElementContentAsFloat();
                            }
                        }
                    }
                    subtree.Close();
                    reader.Close();
                }
                // A compensation is cached only after its file entry has been read without error.
                CompensationConfiguration compensationConfiguration = new CompensationConfiguration(id, comment, unit, defaultValue);
                compensationLibrary.Add(compensationConfiguration);
                return compensationConfiguration;
            }
            else
            {
                return compensationLibrary.Where(x => x.Id == id).FirstOrDefault<CompensationConfiguration>();
            }
        }

        /// <summary>
        /// Load a information configuration from the information library
        /// </summary>
        /// <param name="id">The information configuration id</param>
        /// <returns>The information configuration</returns>
        private static InformationConfiguration LoadInformationConfiguration(int id)
        {
            // Information entries are cached by id. Ids 0 to 3 are requested for every new
            // parameter, so after the first parameter those four come from this cache.
            if (informationLibrary.Where(x => x.Id == id).Count() == 0)
            {
                string comment = string.Empty;

                using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.InformationLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Information
                            && reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id) == id.ToString())
                        {
                            break;
                        }
                    }

                    XmlReader subtree = reader.ReadSubtree();
                    while (subtree.Read())
                    {
                        // Only the first Comment child counts; the break ends the walk there. The
                        // comment stays empty when the entry has none.
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Comment)
                        {
                            comment = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                            break;
                        }
                    }
                    subtree.Close();
                    reader.Close();
                }
                InformationConfiguration informationConfiguration = new InformationConfiguration(id, comment);
                informationLibrary.Add(informationConfiguration);
                return informationConfiguration;
            }
            else
            {
                return informationLibrary.Where(x => x.Id == id).FirstOrDefault<InformationConfiguration>();
            }
        }

        /// <summary>
        /// Loads all serial numbers from the sensor library
        /// </summary>
        /// <returns>List of serial number</returns>
        private static List<string> LoadSerialNumbers()
        {
            List<string> serialNumberList = new List<string>();
            // Runs through the field initializer during static initialization, before any member
            // of the class can be used; the cache lists are declared earlier, so they already
            // exist. An exception here, for example from a missing sensor library file, surfaces
            // as TypeInitializationException and leaves the class unusable for the process.
            using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.SensorLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
            {
                while (reader.Read())
                {
                    // Every SerialNumber element anywhere in the file is collected, across all
                    // sensors and without deduplication, so a value listed twice appears twice.
                    if (reader.NodeType == XmlNodeType.Element
                        && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.SerialNumber)
                    {
                        // GetAttribute returns null when Value is absent, so the list can hold
                        // null entries.
                        serialNumberList.Add(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Value));
                    }
                }
                reader.Close();
            }
            return serialNumberList;
        }

        /// <summary>
        /// Loads a range configuration from the range library
        /// </summary>
        /// <param name="id">Id of the range configuration</param>
        /// <returns>The range configuration</returns>
        private static RangeConfiguration LoadRangeConfiguration(int id)
        {
            // Ranges are cached by id and parsed only on the first request.
            if (rangeLibrary.Where(x => x.Id == id).Count() == 0)
            {
                string comment = string.Empty;
                List<StepConfiguration> stepConfigurations = new List<StepConfiguration>();

                using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.RangeLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Range
                            && reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id) == id.ToString())
                        {
                            break;
                        }
                    }
                    XmlReader subtree = reader.ReadSubtree();
                    while (subtree.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Steps are added in document order, and the list keeps that order.
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Step)
                            {
                                int stepId = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id));
                                // Steps are cached by id, so a step listed in several ranges is
                                // one shared object.
                                stepConfigurations.Add(LoadStepConfiguration(stepId));
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Comment)
                            {
                                // A later Comment child overrides an earlier one.
                                comment = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                            }
                        }
                    }
                    subtree.Close();
                    reader.Close();
                }
                RangeConfiguration rangeConfiguration = new RangeConfiguration(id, comment, stepConfigurations);
                rangeLibrary.Add(rangeConfiguration);
                return rangeConfiguration;
            }
            else
            {
                return rangeLibrary.Where(x => x.Id == id).FirstOrDefault<RangeConfiguration>();
            }
        }

        /// <summary>
        /// Loads a step configuration from the step library
        /// </summary>
        /// <param name="id">Id of the step configuration</param>
        /// <returns>The step configuration</returns>
        private static StepConfiguration LoadStepConfiguration(int id)
        {
            // Steps are cached by id; on a miss the step library file is scanned for the entry.
            if (stepLibrary.Where(x => x.Id == id).Count() == 0)
            {
                // Every flag defaults to false and is read only from attributes on the Step
                // element itself, never from its children.
                bool isPostponable = false;
                bool isElectronicZero = false;
                bool isReadOnly = false;
                bool isOptional = false;
                bool noCoef = false;
                CoefficientConfiguration coefficientConfiguration = null;
                ReferenceConfiguration referenceConfiguration = null;

                using (XmlReader reader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Sensors.Properties.Settings.Default.LibraryPath + Ralvavik.Sensors.Properties.Settings.Default.StepLibrary + Ralvavik.Sensors.Properties.Settings.Default.LibraryExtension) { XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Step && reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Id) == id.ToString())
                        {
                            // An absent attribute leaves the flag false. A present value must be
                            // "true" or "false", in any letter case, or Boolean.Parse throws
                            // FormatException and the step is not cached.
                            string attributeIsPostponable = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.IsPostponable);
                            if (attributeIsPostponable != null)
                            {
                                isPostponable = Boolean.Parse(attributeIsPostponable);
                            }
                            string attributeIsElectronicZero = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.IsElectronicZero);
                            if (attributeIsElectronicZero != null)
                            {
                                isElectronicZero = Boolean.Parse(attributeIsElectronicZero);
                            }
                            string attributeIsReadOnly = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.IsReadOnly);
                            if (attributeIsReadOnly != null)
                            {
                                isReadOnly = Boolean.Parse(attributeIsReadOnly);
                            }
                            string attributeNoCoef = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.NoCoef);
                            if (attributeNoCoef != null)
                            {
                                noCoef = Boolean.Parse(attributeNoCoef);
                            }
                            string attributeIsOptional = reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.IsOptional);
                            if (attributeIsOptional != null)
                            {
                                isOptional = Boolean.Parse(attributeIsOptional);
                            }
                            break;
                        }
                    }
                    // The subtree shares its position with reader, so the branches below test the
                    // outer reader and may move it forward themselves.
                    XmlReader subtree = reader.ReadSubtree();
                    while (subtree.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Only the last Coefficient child is kept, and the configuration stays
                            // null when the step has none.
                            if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Coefficient)
                            {
                                int coefficientNumber = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Number));
                                string location = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                                // ReadToFollowing moves the shared reader forward to the next
                                // element with that name in document order. Tolerance must
                                // therefore come before Unit inside a Coefficient, because the
                                // reader cannot go back to an element it has passed.
                                reader.ReadToFollowing(Ralvavik.Sensors.Properties.Settings.Default.Tolerance);
                                float tolerance = reader.ReadElementContentAsFloat();
                                // After the float is read, the reader is past the Tolerance end
                                // tag. The Unit element is found next, and its text becomes the
                                // coefficient's unit.
                                reader.ReadToFollowing(Ralvavik.Sensors.Properties.Settings.Default.Unit);
                                string unit = reader.ReadElementContentAsString();
                                // The Number is cast to Coefficient without checking that it is a
                                // defined value.
                                coefficientConfiguration = new CoefficientConfiguration((Coefficient)coefficientNumber, location, tolerance, unit);
                            }
                            else if (reader.Name == Ralvavik.Sensors.Properties.Settings.Default.Reference)
                            {
                                // The location stays empty when the Reference element has no
                                // StringId attribute.
                                string location = string.Empty;
                                int referenceNumber = Int32.Parse(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.Number));
                                if (reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId) != null)
                                {
                                    location = Translate.GetString(reader.GetAttribute(Ralvavik.Sensors.Properties.Settings.Default.StringId));
                                }
                                // For a Reference the order is Unit first, then DefaultValue, each
                                // found by a forward-only ReadToFollowing.
                                reader.ReadToFollowing(Ralvavik.Sensors.Properties.Settings.Default.Unit);
                                string unit = reader.ReadElementContentAsString();
                                reader.ReadToFollowing(Ralvavik.Sensors.Properties.Settings.Default.DefaultValue);
                                float defaultValue = reader.ReadElementContentAsFloat();
                                // Only the last Reference child is kept, and it stays null when
                                // the step has none.
                                referenceConfiguration = new ReferenceConfiguration((Reference)referenceNumber, location, defaultValue, unit);
                            }
                        }
                    }
                    subtree.Close();
                    reader.Close();
                }

                // The flags are passed by position, in the order isPostponable, isElectronicZero,
                // isReadOnly, isOptional, noCoef, which is the constructor's parameter order.
                StepConfiguration stepConfiguration = new StepConfiguration(id, coefficientConfiguration, referenceConfiguration, isPostponable, isElectronicZero, isReadOnly, isOptional, noCoef);
                stepLibrary.Add(stepConfiguration);
                return stepConfiguration;
            }
            else
            {
                return stepLibrary.Where(x => x.Id == id).FirstOrDefault<StepConfiguration>();
            }
        }
    }
}
